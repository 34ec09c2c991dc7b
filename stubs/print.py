#!/usr/bin/env python3
"""Stand-in for the Synorio virtual printer (not the real driver): copies a PDF to a new temporary path,
as the printer does with the PDF it makes, and tells ValdeRel over UDP on 127.0.0.1:24242.
Usage: print.py FILE.pdf"""
import os, shutil, socket, sys, tempfile

path = os.path.join(tempfile.mkdtemp(), os.path.basename(sys.argv[1]))
shutil.copyfile(sys.argv[1], path)
with socket.socket(socket.AF_INET, socket.SOCK_DGRAM) as udp:
    udp.sendto(b"Started Converting Synorio Printer Queue to PDF(s)", ("127.0.0.1", 24242))
    udp.sendto(path.encode("ascii"), ("127.0.0.1", 24242))
print(path)
