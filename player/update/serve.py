# The update server of this data folder, on 127.0.0.1: python3's http.server, with what the game asks of it beyond a
# plain GET: byte ranges (a paused download resumes where it stopped) and POST, answered with the file at the path
# (the controller's notice list, the game's events) once what was posted is logged.
# Usage: python3 player/update/serve.py PORT FOLDER
import http.server
import io
import os
import re
import sys


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        self.log_message('POST %s: %s', self.path, body.decode('utf-8', 'replace'))
        self.do_GET()

    def send_head(self):
        path = self.translate_path(self.path)
        ranged = re.match(r'bytes=(\d+)-(\d*)$', self.headers.get('Range', ''))
        if not ranged or not os.path.isfile(path):
            return super().send_head()
        with open(path, 'rb') as f:
            data = f.read()
        self.log_message('%s %s', self.path, self.headers['Range'])
        start = int(ranged.group(1))
        end = min(int(ranged.group(2) or len(data) - 1), len(data) - 1)
        self.send_response(206)
        self.send_header('Content-Range', 'bytes %d-%d/%d' % (start, end, len(data)))
        self.send_header('Content-Length', str(max(0, end + 1 - start)))
        self.end_headers()
        return io.BytesIO(data[start:end + 1])


port, folder = int(sys.argv[1]), sys.argv[2]
http.server.ThreadingHTTPServer(('127.0.0.1', port), lambda *a: Handler(*a, directory=folder)).serve_forever()
