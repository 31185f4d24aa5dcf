#!/usr/bin/env python3
# Stand-in for the subscription (licence) server behind SigninForm's validation endpoint.
# It reads the POSTed JSON {code, mobile, machine_id} and always refuses: nothing here lets a sign-in pass.
# Usage: licence_server.py [port]   (listens on 127.0.0.1, port 8765 by default)
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        request = json.loads(self.rfile.read(int(self.headers["Content-Length"])))
        answer = {"code": 1, "data": {"err": "手机号 %s 未订阅" % request["mobile"]}}
        body = json.dumps(answer, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Handler).serve_forever()
