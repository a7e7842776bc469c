# Stand-in for the records server (records.php), which can't be had here. Python 3, standard
# library only. `python3 stubs/records.py PORT` answers GET /unity_acelerometro/records.php on
# 127.0.0.1 with the fastest record in records.txt (one `name m:ss:cc` a line) as ¬name¬*time*.
import http.server, os, sys

class Records(http.server.BaseHTTPRequestHandler):
	def do_GET(self):
		if self.path != "/unity_acelerometro/records.php":
			return self.send_error(404)
		with open(os.path.join(os.path.dirname(__file__), "records.txt"), encoding="utf-8") as f:
			records = [line.rsplit(None, 1) for line in f if line.strip()]
		name, time = min(records, key=lambda r: [int(n) for n in r[1].split(":")])
		body = f"¬{name}¬*{time}*".encode("utf-8")
		self.send_response(200)
		self.send_header("Content-Type", "text/plain; charset=utf-8")
		self.send_header("Content-Length", str(len(body)))
		self.end_headers()
		self.wfile.write(body)

http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Records).serve_forever()
