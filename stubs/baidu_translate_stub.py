#!/usr/bin/env python3
"""Stand-in for Baidu's general text translation service, for running and testing 自动翻译 here.

Not the real service and no real translation: it checks requests as the service does (appid and
sign = lower-case hex MD5 of appid + q + salt + key) and answers in the service's JSON shape with
dst = "<q>_<to>", e.g. q "报告" to "en" gives "报告_en". A wrong appid or sign gets error_code
54001, a missing parameter 54000.

    python3 stubs/baidu_translate_stub.py PORT APPID KEY

listens on 127.0.0.1:PORT (0 picks a free port) and prints "listening on 127.0.0.1:<port>".
"""
import hashlib
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

APPID, KEY = sys.argv[2], sys.argv[3]


class Handler(BaseHTTPRequestHandler):
    def answer(self, params):
        get = lambda name: params.get(name, [""])[0]
        if not all(get(name) for name in ("q", "from", "to", "appid", "salt", "sign")):
            body = {"error_code": "54000", "error_msg": "PARAM_FROM_TO_OR_Q_EMPTY"}
        elif get("appid") != APPID or get("sign") != hashlib.md5(
                (APPID + get("q") + get("salt") + KEY).encode("utf-8")).hexdigest():
            body = {"error_code": "54001", "error_msg": "Invalid Sign"}
        else:
            body = {"from": get("from"), "to": get("to"),
                    "trans_result": [{"src": get("q"), "dst": get("q") + "_" + get("to")}]}
        data = json.dumps(body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json;charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer(parse_qs(urlparse(self.path).query))

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        self.answer(parse_qs(self.rfile.read(length).decode("utf-8")))

    def log_message(self, *args):
        pass


server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print("listening on 127.0.0.1:%d" % server.server_port, flush=True)
server.serve_forever()
