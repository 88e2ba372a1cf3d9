#!/usr/bin/env python3
"""Stand-in for the more-games web server (www.games.example), which can't be had.

Serves the files beside this script by URL path, for any host name, on 127.0.0.1 at the port
given (default 8080). Point the game at it with http_proxy=http://127.0.0.1:PORT.
"""
import functools
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxied request names the whole URL; only its path picks the file.
        return super().translate_path(urllib.parse.urlsplit(path).path)


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
handler = functools.partial(Handler, directory=os.path.dirname(os.path.abspath(__file__)))
http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
