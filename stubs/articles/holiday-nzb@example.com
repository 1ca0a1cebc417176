From: poster@example.com (Poster)
Newsgroups: alt.binaries.example
Subject: Holiday NZB - "holiday.nzb" yEnc (1/1)
Message-ID: <holiday-nzb@example.com>

=ybegin line=128 size=806 name=holiday.nzb
fi¢—–J œ“™˜gL[XZLJ˜™Ž“˜‘gLŸžWbLih4f˜¤ŒJ¢—–˜gL’žžšdYY¡¡¡X˜¡¤Œ“˜X™—Yn~nY\ZZ]Y˜¤ŒLh4JJf“–Jš™žœgLš™žœj¢‹—š–X™—JRz™
žœSLJŽ‹žgL[a``ZZZZZZLJŸŒ”žgLr™–“Ž‹£J“–—J…[Y\‡JWJP›Ÿ™že’™–“Ž‹£X—• P›Ÿ™žeJ£o˜JR[Y\SLh4JJJJf‘œ™Ÿšh4JJJJJJf‘œ™Ÿšh‹–žXŒ“˜‹œ“
X¢‹—š–fY‘œ™Ÿšh4JJJJfY‘œ™Ÿšh4JJJJf‘—˜žh4JJJJJJf‘—˜žJŒ£žgL]c`ZZZLJ˜Ÿ—ŒœgL[Lh’™–“Ž‹£Wš‹œž[j¢‹—š–X™—fY‘—˜žh4JJJJ
JJf‘—˜žJŒ£žgL\[^ZZZLJ˜Ÿ—ŒœgL\Lh’™–“Ž‹£Wš‹œž\j¢‹—š–X™—fY‘—˜žh4JJJJfY‘—˜žh4JJfY“–h4JJf“–Jš™žœgLš™žœj¢‹—š–
X™—JRz™žœSLJŽ‹žgL[a``ZZZZZZLJŸŒ”žgLr™–“Ž‹£J“–—J…\Y\‡JWJP›Ÿ™že’™–“Ž‹£Xš‹œ\P›Ÿ™žeJ£o˜JR[Y[SLh4JJJJf‘œ™Ÿšh4JJJJJJf‘œ™Ÿšh
‹–žXŒ“˜‹œ“X¢‹—š–fY‘œ™Ÿšh4JJJJfY‘œ™Ÿšh4JJJJf‘—˜žh4JJJJJJf‘—˜žJŒ£žgL[\ZZZLJ˜Ÿ—ŒœgL[Lh’™–“Ž‹£Wš‹œ\j¢‹—š–X™—fY‘—
˜žh4JJJJfY‘—˜žh4JJfY“–h4fY˜¤Œh4
=yend size=806
