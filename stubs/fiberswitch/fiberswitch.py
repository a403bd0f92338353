#!/usr/bin/env python3
"""Stand-in for the serial fiber switch that ValteVio's FiberSwitchControl drives.

It opens a pseudo-terminal and answers the text commands FiberSwitchControl sends (57600 8N1,
each line ending in CR LF): "type?" with "<type> 1x<channels>", "firmware?" with the firmware
version, "ch?" with the current channel, and "ch<N>" switches to channel N (no answer, as
fsSetPosition waits for none). The program finds a switch by trying every port that
SerialPort.GetPortNames lists (/dev/ttyS*, /dev/ttyUSB*, /dev/ttyACM* under Mono), so the
pseudo-terminal is linked as /dev/ttyUSB0 when this runs as root (--link to choose another
name, --link '' for none).

Run: python3 stubs/fiberswitch/fiberswitch.py [--channels 8] [--type mol] [--firmware 1.0.3]
"""
import argparse
import os
import select
import signal
import sys
import termios
import tty


def main():
    parser = argparse.ArgumentParser(description="Fiber switch stand-in on a pseudo-terminal")
    parser.add_argument("--link", default="/dev/ttyUSB0" if os.geteuid() == 0 else "",
                        help="symbolic link to the pseudo-terminal that the port scan finds (default /dev/ttyUSB0 as root)")
    parser.add_argument("--channels", type=int, default=8, help="number of fibers (default 8)")
    parser.add_argument("--type", default="mol", choices=["mol", "eol"], help="switch type answered to type? (default mol)")
    parser.add_argument("--firmware", default="1.0.3", help="version answered to firmware? (default 1.0.3)")
    parser.add_argument("--position", type=int, default=1, help="channel at start (default 1)")
    parser.add_argument("-q", "--quiet", action="store_true", help="do not log the commands")
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)                  # bytes pass unchanged and are not echoed
    path = os.ttyname(slave)
    link = args.link
    if link:
        if os.path.islink(link):
            os.unlink(link)
        elif os.path.exists(link):
            sys.exit(f"{link} exists and is no link; choose another with --link")
        os.symlink(path, link)

    def stop(*_):
        if link and os.path.islink(link) and os.readlink(link) == path:
            os.unlink(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print(f"fiber switch {args.type} 1x{args.channels} on {path}" + (f" (linked as {link})" if link else ""), flush=True)

    position = args.position
    buffer = b""
    # The slave end stays open here too, so the master never reads EIO between the program's
    # opens and closes of the port.
    while True:
        select.select([master], [], [])
        try:
            buffer += os.read(master, 1024)
        except OSError:
            continue
        while b"\n" in buffer:
            line, buffer = buffer.split(b"\n", 1)
            command = line.strip(b"\r ").decode("ascii", "replace").lower()
            reply = None
            if command == "type?":
                reply = f"{args.type} 1x{args.channels}"
            elif command == "firmware?":
                reply = args.firmware
            elif command == "ch?":
                reply = str(position)
            elif command.startswith("ch") and command[2:].isdigit():
                channel = int(command[2:])
                if 1 <= channel <= args.channels:
                    position = channel
                else:
                    reply = "error"
            elif command:
                reply = "error"
            if not args.quiet:
                print(f"{command!r} -> {reply if reply is not None else f'channel {position}'}", flush=True)
            if reply is not None:
                # Answers a program closed the port without reading would wait in the terminal
                # and run into the answer to its next command; drop them first.
                termios.tcflush(slave, termios.TCIFLUSH)
                os.write(master, (reply + "\r\n").encode("ascii"))


if __name__ == "__main__":
    main()
