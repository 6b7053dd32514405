#!/usr/bin/env python3
"""Stand-in for the remote data API that ValriNor loads its data sets from.

The real service can't be had here; this small replacement answers what GetData calls:
GET <base>/<data set>?page_number=N&page_size=S&flags=show_nulls with the headers
X-API-CLIENT and x-api-key. It answers
{"data": [records of page N], "page": {"page_number": N, "page_size": S, "filtered_item_count": count}}
from <data folder>/<data set>.json (an array of records), read again on every request;
401 when the headers don't match --instance and --key, 404 for a data set without a file.
With --proxy-credentials it also stands in for an authenticating proxy in front of the API
(proxyHost and proxyPort pointing at it): requests without that user's Proxy-Authorization
get 407. With --fail PAGE:STATUS:TIMES the first TIMES requests for that page number answer
STATUS instead, or lose their connection when STATUS is 0, as the real service does at times.
"""
import argparse
import base64
import json
import os
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


def make_handler(data_folder, instance, key, proxy_credentials=None, faults={}):
    lock = threading.Lock()

    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            if proxy_credentials and self.headers.get("Proxy-Authorization") != "Basic " + base64.b64encode(proxy_credentials.encode()).decode():
                return self.answer(407, {"error": "proxy authentication required"}, {"Proxy-Authenticate": 'Basic realm="proxy"'})
            if self.headers.get("X-API-CLIENT") != instance or self.headers.get("x-api-key") != key:
                return self.answer(401, {"error": "unauthorized"})
            url = urlsplit(self.path)
            name = url.path.strip("/")
            file = os.path.join(data_folder, name + ".json")
            if not name or "/" in name or not os.path.isfile(file):
                return self.answer(404, {"error": "no such data set: " + name})
            query = parse_qs(url.query)
            number = int(query.get("page_number", ["1"])[0])
            size = int(query.get("page_size", ["200"])[0])
            with lock:
                fault = faults.get(number, [None, 0])
                status = fault[0] if fault[1] > 0 else None
                fault[1] -= 1
            if status == 0:
                return  # the connection closes unanswered
            if status:
                return self.answer(status, {"error": "page %d failed" % number})
            with open(file, encoding="utf-8") as f:
                records = json.load(f)
            start = (number - 1) * size
            page = records[start:start + size] if start >= 0 else []
            self.answer(200, {"data": page, "page": {"page_number": number, "page_size": size, "filtered_item_count": len(records)}})

        def answer(self, status, body, headers={}):
            data = json.dumps(body).encode("utf-8")
            self.send_response(status)
            for name, value in headers.items():
                self.send_header(name, value)
            self.send_header("Content-Type", "application/json")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def log_message(self, format, *args):
            pass

    return Handler


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8750)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data"))
    parser.add_argument("--instance", default="demo")
    parser.add_argument("--key", default="demo-key")
    parser.add_argument("--proxy-credentials", metavar="USER:PASSWORD")
    parser.add_argument("--fail", action="append", default=[], metavar="PAGE:STATUS:TIMES")
    args = parser.parse_args()
    faults = {int(page): [int(status), int(times)] for page, status, times in (fail.split(":") for fail in args.fail)}
    server = ThreadingHTTPServer(("127.0.0.1", args.port), make_handler(args.data, args.instance, args.key, args.proxy_credentials, faults))
    print("data API stand-in on http://127.0.0.1:%d/ serving %s" % (args.port, args.data), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
