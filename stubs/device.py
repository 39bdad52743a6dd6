#!/usr/bin/env python3
"""Stand-in for the serial push-button box that InteractU reads.

Makes a pseudo-terminal and links its slave end at the path given on the command line: set
DEVICE_PORT in app_config.gcpack to that path. It prints what the program writes to the device
("*A#" when the port opens), and sends each line typed on its standard input as one code followed
by CR LF, as the box does when a button is pressed.

    python3 stubs/device.py /tmp/interactu-device
"""
import os
import sys
import threading
import tty


def print_received(master):
    while True:
        data = os.read(master, 1024)
        print("device received: " + data.decode("ascii", "replace"), flush=True)


def main():
    link = sys.argv[1]
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("device at " + link + "; type a code and Enter to send it", flush=True)
    threading.Thread(target=print_received, args=(master,), daemon=True).start()
    try:
        for line in sys.stdin:
            os.write(master, line.strip().encode("ascii") + b"\r\n")
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
