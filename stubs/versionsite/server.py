#!/usr/bin/env python3
"""Stand-in for BPMCalculator's product site (Manager.ApplicationUri), which can't be reached here.

The site publishes the latest version of the program at <site>/<program file name>.version, which
OnlineVersionChecker reads. This server answers every such GET with the latest version it is given
and 404 otherwise. It listens on 127.0.0.1 only; the program reaches it through the http_proxy
setting (http_proxy=http://127.0.0.1:PORT), so the request line carries the site's full URL.

Usage: server.py LATEST_VERSION [PORT]   (PORT 0 or none: a free port; the port is printed first)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if not urlsplit(self.path).path.endswith(".version"):
            self.send_error(404)
            return
        body = self.server.latest_version.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    server = HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 0), Handler)
    server.latest_version = sys.argv[1]
    print(server.server_port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
