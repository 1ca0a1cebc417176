#!/usr/bin/env python3
"""Stand-in for the online service that CheckService talks to.

The program reaches it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so each request line
holds the service's full URL; only the path is looked at.
  InfoWrapper.aspx    stores the posted report (an InfoWrapper as JSON) with the time it came in.
  GetCheckStats.aspx  answers the posted FileCheck list with, for each hash, the stored reports as
                      NZBCheck entries; lastcheck is the hours:minutes:seconds since the report.
Each request is logged on standard output.
"""
import argparse
import json
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse

reports = {}
lock = threading.Lock()


def since(moment):
    seconds = int(time.time() - moment)
    return "%d:%02d:%02d" % (seconds // 3600, seconds // 60 % 60, seconds % 60)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        path = urlparse(self.path).path
        try:
            posted = json.loads(body.decode("utf-8"))
        except ValueError:
            return self.answer(400, b"not JSON")
        if path.endswith("/InfoWrapper.aspx"):
            with lock:
                reports.setdefault(posted.get("hash", ""), []).append((time.time(), posted))
            print("stored the report of %s: %s" % (posted.get("hash", ""), json.dumps(posted)), flush=True)
            return self.answer(200, b"OK")
        if path.endswith("/GetCheckStats.aspx"):
            with lock:
                for check in posted:
                    stored = reports.get(check.get("hash", ""), [])
                    check["checks"] = [{"completion": report.get("completion", 0), "rowNumber": row + 1,
                                        "mainserver": report.get("mainServer", ""), "lastcheck": since(moment),
                                        "fillservers": report.get("fillServers", "")}
                                       for row, (moment, report) in enumerate(stored)]
                    print("answered %s with %d report(s)" % (check.get("hash", ""), len(stored)), flush=True)
            return self.answer(200, json.dumps(posted).encode("utf-8"))
        return self.answer(404, b"unknown page")

    def answer(self, status, data):
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        print("%s %s" % (self.address_string(), format % args), flush=True)


if __name__ == "__main__":
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8080)
    port = parser.parse_args().port
    print("online service stand-in on 127.0.0.1:%d" % port, flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
