#!/usr/bin/env python3
"""Stand-in for the vendor's update server, for trying the update check here.

Listens on 127.0.0.1 and answers the requests the program's K2XUpdate sends:
  POST uinst.php   the new-installation notice (accepted, nothing to answer)
  POST uapi2.php   the latest version: version, interval, signature and download address,
                   taken from the data file (update.json beside this script, or --data)
  GET  files/NAME  the download, served from the files/ folder beside the data file
  POST unews.php   the news feed: command 1000 gets the check frequency and the IDs of the
                   data file's news items, 1001 the items whose IDs the link lists, and 1005
                   (viewed) and 1006 (link clicked) are accepted
Each request is logged on stdout with its JSON body. The stand-in can't sign with the vendor's
key, so a download from it fails the program's signature check, and so do its news items, as they
must.

    python3 server.py [--port N] [--data FILE] [--until-stdin-closes]
The first line printed is "listening on http://127.0.0.1:PORT/".
"""
import argparse
import json
import os
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ARGS = None


def load_data():
    with open(ARGS.data, encoding="utf-8") as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    def log_message(self, fmt, *args):
        pass

    def log(self, body=""):
        print(f"{self.command} {self.path} {body}".rstrip(), flush=True)

    def answer(self, code, body, content_type="application/json"):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        body = self.rfile.read(length).decode("utf-8", "replace")
        self.log(body)
        name = self.path.rsplit("/", 1)[-1]
        if name == "uinst.php":
            self.answer(200, "{}")
        elif name == "uapi2.php":
            data = load_data()["update"]
            host = self.headers.get("Host", "127.0.0.1:%d" % self.server.server_address[1])
            reply = dict(data, download="http://%s/%s" % (host, data["download"]))
            self.answer(200, json.dumps(reply))
        elif name == "unews.php":
            self.news(json.loads(body))
        else:
            self.answer(404, "{}")

    def news(self, request):
        data = load_data()
        items = data.get("news", [])
        command = request.get("c")
        if command == 1000:
            self.answer(200, json.dumps({"frequency": data.get("news_frequency", 24),
                                         "newsIDs": [item["newsID"] for item in items]}))
        elif command == 1001:
            wanted = {int(i) for i in str(request.get("link", "")).split(",") if i.strip()}
            self.answer(200, json.dumps({"news": [item for item in items if item["newsID"] in wanted]}))
        elif command in (1005, 1006):
            self.answer(200, "{}")
        else:
            self.answer(400, "{}")

    def do_GET(self):
        self.log()
        folder = os.path.join(os.path.dirname(os.path.abspath(ARGS.data)), "files")
        name = os.path.basename(self.path)
        path = os.path.join(folder, name)
        if self.path.startswith("/files/") and os.path.isfile(path):
            with open(path, "rb") as f:
                self.answer(200, f.read(), "application/octet-stream")
        else:
            self.answer(404, "not found", "text/plain")


def main():
    global ARGS
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=8471)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "update.json"))
    parser.add_argument("--until-stdin-closes", action="store_true", help="end when standard input closes (for a caller that pipes it)")
    ARGS = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", ARGS.port), Handler)
    print("listening on http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    if ARGS.until_stdin_closes:
        threading.Thread(target=lambda: (sys.stdin.read(), server.shutdown()), daemon=True).start()
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
