#!/usr/bin/env python3
"""Stand-in for the text-completion service, for runs and tests on this machine.

Usage: python3 stubs/completions_server.py PORT
Listens on 127.0.0.1 only and serves POST /v1/completions. A request needs the header
"Authorization: Bearer KEY" with a KEY that is neither empty nor the default placeholder
YOUR-API-KEY, and a JSON body with a prompt; the completion echoes the prompt's words, at most
max_tokens of them.
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def error(self, status, message, kind):
        self.reply(status, {"error": {"message": message, "type": kind}})

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        raw = self.rfile.read(length)
        if self.path != "/v1/completions":
            return self.error(404, "Unknown path " + self.path, "invalid_request_error")
        key = self.headers.get("Authorization", "").partition("Bearer ")[2].strip()
        if not key or key == "YOUR-API-KEY":
            return self.error(401, "Incorrect API key provided", "invalid_request_error")
        try:
            body = json.loads(raw.decode("utf-8"))
        except ValueError:
            return self.error(400, "The body is not valid JSON", "invalid_request_error")
        prompt = body.get("prompt") if isinstance(body, dict) else None
        if not prompt:
            return self.error(400, "You must provide a prompt", "invalid_request_error")
        words = str(prompt).split()
        limit = int(body.get("max_tokens") or 16)
        self.reply(200, {
            "object": "text_completion",
            "model": body.get("model"),
            "choices": [{
                "text": "\n\n" + " ".join(words[:limit]),
                "index": 0,
                "finish_reason": "length" if len(words) > limit else "stop",
            }],
        })


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
