#!/usr/bin/env python3
"""Stand-in for the forum that RSS_Forum and RSS_Piaskownica log in to and read news feeds from.

Usage: forum.py PORT POSTS_FILE USER PASSWORD
Listens on 127.0.0.1:PORT and answers POST requests:
  login/             with no body, a page with the line csrfKey: "<key>"; the key is new at each start
  login/ with a form sets a session cookie when its auth, password and csrfKey are right, else refuses
  forum/<id>-.../    with a session cookie, the RSS 2.0 feed of the posts whose "feed" is <id>
POSTS_FILE is JSON, read at each feed request: a list of posts such as
  {"feed": "92", "title": "[ZWTraffic]News", "body": "<p>HTML</p>", "date": "2026-12-01T10:00:00+00:00"}
"""
import json
import secrets
import sys
from datetime import datetime
from email.utils import format_datetime
from http.cookies import SimpleCookie
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.etree import ElementTree

PORT, POSTS_FILE, USER, PASSWORD = int(sys.argv[1]), sys.argv[2], sys.argv[3], sys.argv[4]
CSRF_KEY = secrets.token_hex(16)
sessions = set()


def feed(forum_id):
    rss = ElementTree.Element("rss", version="2.0")
    channel = ElementTree.SubElement(rss, "channel")
    ElementTree.SubElement(channel, "title").text = f"Forum {forum_id}"
    ElementTree.SubElement(channel, "link").text = f"http://127.0.0.1:{PORT}/forum/{forum_id}/"
    ElementTree.SubElement(channel, "description").text = ""
    with open(POSTS_FILE, encoding="utf-8") as f:
        posts = json.load(f)
    for post in posts:
        if post["feed"] == forum_id:
            item = ElementTree.SubElement(channel, "item")
            ElementTree.SubElement(item, "title").text = post["title"]
            ElementTree.SubElement(item, "description").text = post["body"]
            ElementTree.SubElement(item, "pubDate").text = format_datetime(datetime.fromisoformat(post["date"]))
    return ElementTree.tostring(rss, encoding="unicode", xml_declaration=True)


class Forum(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlsplit(self.path)
        parts = url.path.strip("/").split("/")
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        if parts == ["login"] and not body:
            return self.answer(200, "text/html", f'<script>\n  csrfKey: "{CSRF_KEY}",\n</script>\n')
        if parts == ["login"] and self.headers.get("Content-Type") == "application/x-www-form-urlencoded":
            form = parse_qs(body)
            if form.get("auth") == [USER] and form.get("password") == [PASSWORD] and form.get("csrfKey") == [CSRF_KEY]:
                session = secrets.token_hex(16)
                sessions.add(session)
                return self.answer(200, "text/html", "Signed in\n", f"session={session}; Path=/")
        elif parts[0] == "forum" and len(parts) == 2 and self.session() in sessions:
            return self.answer(200, "application/rss+xml", feed(parts[1].split("-")[0]))
        self.answer(403, "text/plain", "Refused\n")

    def log_message(self, format, *args):
        pass

    def session(self):
        cookie = SimpleCookie(self.headers.get("Cookie", ""))
        return cookie["session"].value if "session" in cookie else None

    def answer(self, status, content_type, text, cookie=None):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type + "; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        if cookie:
            self.send_header("Set-Cookie", cookie)
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Forum).serve_forever()
