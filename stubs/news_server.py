#!/usr/bin/env python3
"""Stand-in for a news server: the plain NNTP that NzbDownloadForm speaks.

It greets with 200, takes AUTHINFO USER (381) and AUTHINFO PASS (281, or 481 for a wrong user or
password), answers ARTICLE <message-id> with 220 and the article, or 430 when there is none, and
QUIT with 205. Articles are the files of a folder, each named by its message-id without the angle
brackets and holding headers, a blank line and the body; they are sent with CRLF line ends, lines
that begin with a dot doubled, and a closing dot line. Each request is logged on standard output.
"""
import argparse
import os
import socketserver


class Handler(socketserver.StreamRequestHandler):
    def send(self, line):
        self.wfile.write(line + b"\r\n")

    def handle(self):
        options = self.server.options
        user, authenticated = None, False
        self.send(b"200 news server stand-in ready")
        for raw in self.rfile:
            line = raw.rstrip(b"\r\n").decode("latin-1")
            words = line.split(" ", 2)
            command = words[0].upper()
            print("%s %s" % (self.client_address[0], "AUTHINFO PASS ****" if line.upper().startswith("AUTHINFO PASS") else line), flush=True)
            if command == "AUTHINFO" and len(words) == 3 and words[1].upper() == "USER":
                user = words[2]
                self.send(b"381 password required")
            elif command == "AUTHINFO" and len(words) == 3 and words[1].upper() == "PASS":
                authenticated = user == options.user and words[2] == options.password
                self.send(b"281 authentication accepted" if authenticated else b"481 authentication failed")
            elif command == "ARTICLE" and len(words) == 2:
                if not authenticated:
                    self.send(b"480 authentication required")
                    continue
                message_id = words[1].strip("<>")
                path = os.path.join(options.articles, os.path.basename(message_id))
                if not message_id or not os.path.isfile(path):
                    self.send(b"430 no such article")
                    continue
                self.send(b"220 0 <" + message_id.encode("latin-1") + b">")
                with open(path, "rb") as article:
                    for text in article.read().splitlines():
                        self.send(b"." + text if text.startswith(b".") else text)
                self.send(b".")
            elif command == "QUIT":
                self.send(b"205 closing connection")
                return
            else:
                self.send(b"500 command not recognized")


if __name__ == "__main__":
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=1119)
    parser.add_argument("--user", required=True)
    parser.add_argument("--password", required=True)
    parser.add_argument("--articles", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "articles"))
    options = parser.parse_args()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", options.port), Handler)
    server.options = options
    print("news server stand-in on 127.0.0.1:%d, articles in %s" % (options.port, options.articles), flush=True)
    server.serve_forever()
