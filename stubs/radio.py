#!/usr/bin/env python3
"""Stand-in for the radio on its serial cable (the radio is a device and is not rebuilt).

python3 stubs/radio.py LINK IMAGE keeps the radio's 1024-byte memory in the file IMAGE (all 0xFF
where it is missing), makes LINK a link to a raw pseudo-terminal and answers the cable's two commands
from that memory: 'R' high low 8 gives 'W' high low 8 and the eight bytes at that address;
'W' high low 8 and eight bytes stores them, saves IMAGE and gives 0x06."""
import os
import pty
import sys
import tty

link, image = sys.argv[1], sys.argv[2]
memory = bytearray(b'\xff' * 1024)
if os.path.exists(image):
    with open(image, 'rb') as f:
        data = f.read(1024)
    memory[:len(data)] = data
master, slave = pty.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)


def read(count):
    data = b''
    while len(data) < count:
        data += os.read(master, count - len(data))
    return data


while True:
    command, high, low, size = read(4)
    address = high * 256 + low
    if command == 0x52:
        os.write(master, bytes([0x57, high, low, size]) + memory[address:address + size])
    elif command == 0x57:
        memory[address:address + size] = read(size)
        with open(image, 'wb') as f:
            f.write(memory)
        os.write(master, b'\x06')
