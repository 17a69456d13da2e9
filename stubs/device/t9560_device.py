#!/usr/bin/env python3
"""Stand-in for the T9560 pager device: answers its serial protocol on a pseudo-terminal.

Usage: t9560_device.py MEMORY_FILE

Opens a pseudo-terminal, sets its slave raw, links it as /dev/ttyUSB0 and keeps a slave
descriptor open so the master never reads EIO between the program's opens. The device's memory
is the settings NAME -> VALUE read from MEMORY_FILE ("NAME:VALUE" lines, as the device sends
them), kept in the order first seen. Commands end in "\\r"; answers end in "\\r\\n":
  CONFIG      -> every setting as "NAME:VALUE", then ">0"
  NAME,VALUE  -> stores VALUE under NAME (split at the first comma) and answers ">0"
  otherwise   -> ">1" (no comma, or a name not in the memory)
"""
import os
import pty
import signal
import sys
import tty

LINK = '/dev/ttyUSB0'
SUCCESS = '>0\r\n'
FAILURE = '>1\r\n'


def load(path):
    memory = {}
    with open(path, encoding='latin-1', newline='') as memory_file:
        for line in memory_file.read().split('\n'):
            line = line.rstrip('\r')
            if line:
                name, _, value = line.partition(':')
                memory[name] = value
    return memory


def answer(memory, command):
    if command == 'CONFIG':
        return ''.join('%s:%s\r\n' % setting for setting in memory.items()) + SUCCESS
    name, comma, value = command.partition(',')
    if comma and name in memory:
        memory[name] = value
        return SUCCESS
    return FAILURE


def main():
    memory = load(sys.argv[1])
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(LINK):
        os.remove(LINK)
    os.symlink(os.ttyname(slave), LINK)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    received = b''
    try:
        while True:
            received += os.read(master, 1024)
            while b'\r' in received:
                command, received = received.split(b'\r', 1)
                command = command.decode('latin-1').strip('\n')
                os.write(master, answer(memory, command).encode('latin-1'))
    finally:
        if os.path.islink(LINK):
            os.remove(LINK)


if __name__ == '__main__':
    main()
