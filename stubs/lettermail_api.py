#!/usr/bin/env python3
"""Stand-in for the Lettermail API and web site (not the real service), for runs and tests on this machine.
Serves on 127.0.0.1 what ValdeRel calls: sign-in, orders, order documents, the options page and the version file.
Users come from users.json beside it; orders and documents live in memory.
Usage: lettermail_api.py [--port 8765] [--version-file printer_version.xml]"""
import argparse, email, email.policy, hashlib, html, json, os, re, uuid
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler

HERE = os.path.dirname(os.path.abspath(__file__))
USERS = json.load(open(os.path.join(HERE, "users.json"), encoding="utf-8"))
ORDERS = {}


class Api(BaseHTTPRequestHandler):
    def answer(self, status, body=b"", ctype="application/json"):
        if not isinstance(body, bytes):
            body = json.dumps(body).encode() if ctype == "application/json" else body.encode()
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def user(self):
        auth = self.headers.get("Authorization") or ""
        return next((u for u in USERS if auth == "Bearer " + u["bearerId"]), None)

    def do_GET(self):
        user, path = self.user(), self.path.split("?")[0]
        if path == "/version/printer_version.xml":
            with open(self.server.version_file, "rb") as f:
                return self.answer(200, f.read(), "application/xml")
        if not user:
            return self.answer(401, {"error": "unauthorized"})
        if path == "/orders":
            return self.answer(200, [o for o in ORDERS.values() if o["owner"] == user["username"]])
        m = re.fullmatch(r"/orders/([^/]+)/options", path)
        order = ORDERS.get(m.group(1)) if m else None
        if not order or order["owner"] != user["username"]:
            return self.answer(404, {"error": "not found"})
        doc = order["document"]
        if not doc:
            return self.answer(409, {"error": "no document"})
        page = (f"<html><body><h1>Bestellung {order['_id']}</h1>"
                f"<p>Dokument: {html.escape(doc['name'])} ({doc['size']} Bytes)</p>"
                "<form><label><input type='checkbox' name='color'> Farbdruck</label>"
                "<label><input type='checkbox' name='duplex'> Beidseitig</label>"
                "<select name='shipping'><option>Standardbrief</option><option>Einschreiben</option></select>"
                "<button>Bestellen</button></form></body></html>")
        self.answer(200, page, "text/html; charset=utf-8")

    def do_POST(self):
        user, path, data = self.user(), self.path.split("?")[0], self.body()
        if path == "/users/login":
            try:
                login = json.loads(data)
            except ValueError:
                return self.answer(400, {"error": "bad json"})
            for u in USERS:
                if login.get("username") in (u["username"], u["email"]) and login.get("password") == u["password"]:
                    return self.answer(200, {k: u[k] for k in ("firstName", "lastName", "email", "bearerId")})
            return self.answer(401, {"error": "wrong user or password"})
        if not user:
            return self.answer(401, {"error": "unauthorized"})
        if path == "/orders":
            order = {"_id": uuid.uuid4().hex, "status": json.loads(data or b"{}").get("status"),
                     "owner": user["username"], "document": None}
            ORDERS[order["_id"]] = order
            return self.answer(201, order)
        m = re.fullmatch(r"/orders/([^/]+)/document", path)
        order = ORDERS.get(m.group(1)) if m else None
        if not order:
            return self.answer(404, {"error": "not found"})
        if order["owner"] != user["username"]:
            return self.answer(401, {"error": "not your order"})
        head = f"Content-Type: {self.headers.get('Content-Type')}\r\n\r\n".encode()
        parts = email.message_from_bytes(head + data, policy=email.policy.HTTP)
        file = next((p for p in parts.iter_parts() if p.get_param("name", header="content-disposition") == "file"), None) \
            if parts.is_multipart() else None
        if not file:
            return self.answer(400, {"error": "no file part"})
        content = file.get_payload(decode=True)
        order["document"] = {"name": file.get_filename(), "size": len(content),
                             "sha256": hashlib.sha256(content).hexdigest()}
        self.answer(202, order)


if __name__ == "__main__":
    args = argparse.ArgumentParser()
    args.add_argument("--port", type=int, default=8765)
    args.add_argument("--version-file", default=os.path.join(HERE, "printer_version.xml"))
    args = args.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Api)
    server.version_file = args.version_file
    server.serve_forever()
