#!/usr/bin/env python3
# Stand-in for the serial bridge board (no hardware on this machine): emulates
# the board's command protocol on binary stdin/stdout, backed by plain memory for
# the motor-driver chip's 256 I2C registers and the two 256-byte EEPROMs
# ("UNI/O" and "nano"). Meant to run behind socat, which gives it a pty.
#
# Request: cmd, addr, len [, len data bytes for writes]
# Answer:  0x06 (ACK) [+ len data bytes for reads] or 0x15 (NAK)
import os
import sys

ACK = 0x06
NAK = 0x15
SIZE = 256

chip = bytearray(SIZE)
chip[0] = 0x80          # bit 7: range-OK bit checked by connect/watchdog
unio = bytearray(b"\xff" * SIZE)
nano = bytearray(b"\xff" * SIZE)

# command -> (memory, is_write)
COMMANDS = {
    0x01: (chip, False),  # I2C read
    0x02: (chip, True),   # I2C write
    0x03: (unio, False),  # UNI/O EEPROM read
    0x04: (unio, True),   # UNI/O EEPROM write
    0x05: (nano, False),  # nano EEPROM read
    0x06: (nano, True),   # nano EEPROM write
}

IN_FD = 0
OUT_FD = 1


class EOF(Exception):
    pass


def read_exact(n):
    buf = bytearray()
    while len(buf) < n:
        chunk = os.read(IN_FD, n - len(buf))
        if not chunk:
            raise EOF()
        buf += chunk
    return bytes(buf)


def write_all(data):
    view = memoryview(data)
    while view:
        n = os.write(OUT_FD, view)
        view = view[n:]


def serve():
    while True:
        cmd, addr, length = read_exact(3)
        entry = COMMANDS.get(cmd)
        if entry is None:
            write_all(bytes([NAK]))
            continue
        mem, is_write = entry
        data = read_exact(length) if is_write else b""
        if addr + length > SIZE:
            write_all(bytes([NAK]))
            continue
        if is_write:
            mem[addr:addr + length] = data
            write_all(bytes([ACK]))
        else:
            out = bytes(mem[addr:addr + length])
            write_all(bytes([ACK]) + out)


def main():
    try:
        serve()
    except (EOF, BrokenPipeError, KeyboardInterrupt):
        pass
    return 0


if __name__ == "__main__":
    sys.exit(main())
