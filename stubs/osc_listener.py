#!/usr/bin/env python3
"""Stand-in for the show-control software that receives InteractU's OSC messages.

Listens for UDP on 127.0.0.1 at the port given on the command line (SEND_PORT in
app_config.gcpack) and prints each OSC message as its address and arguments, one line each.
InteractU sends int32 arguments only, and only those are read.

    python3 stubs/osc_listener.py 7000
"""
import socket
import struct
import sys


def read_string(data, offset):
    end = data.index(b"\0", offset)
    return data[offset:end].decode("ascii"), (end + 4) & ~3


def decode(data):
    address, offset = read_string(data, 0)
    tags, offset = read_string(data, offset)
    args = []
    for tag in tags[1:]:
        if tag != "i":
            args.append("(type " + tag + " not read)")
            break
        args.append(struct.unpack(">i", data[offset:offset + 4])[0])
        offset += 4
    return address, args


def main():
    port = int(sys.argv[1])
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind(("127.0.0.1", port))
    print("listening on 127.0.0.1:%d" % port, flush=True)
    while True:
        data, _ = sock.recvfrom(65536)
        address, args = decode(data)
        print(" ".join([address] + [str(a) for a in args]), flush=True)


if __name__ == "__main__":
    main()
