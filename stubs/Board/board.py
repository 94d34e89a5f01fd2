#!/usr/bin/env python3
"""Stand-in for the bench's electronics: the main board (UDP, framed ASCII commands) and the sensor board
(UDP 21020, 12-byte replies). A device this machine lacks, written from the program's own code
(Connections/Communications.cs, Form1.6/8/9/14.cs). The program's hidden pools are stand-ins (the number pool
returns the id, the string pool the id's digits), so offsets, marker and command texts here are those same numbers:
both ends use them. Run it where config.conf points the program (see README: stubs/Board/netns.sh).
Logs every command it gets, one line each, on stdout."""
import select, socket, sys, time

MARKER, TEXT_AT, NUM_AT, SEP = 79, 4, 3, " "
VERSION, SERIAL, CYCLIC = "39127", "39163", ("43972", "43980", "44020")
PRESSURE, TEMP_SET, THERMO_ON, THERMO_OFF, CLEAR = "40507", "40527", "40523", "40561", "39087"
EV_ON = {"39243", "39291", "39275", "39323", "39307", "39355"}
EV_OFF = {"39283", "39267", "39315", "39299", "39347", "39340"}
POLLING, SET_SENSORE, ATTIVA_USCITE = 26, 5, 18


def frame(text, num):
    body = text.encode("ascii")
    f = bytearray(len(body) + TEXT_AT + 1)
    f[0], f[1], f[NUM_AT] = MARKER, len(f), num
    f[TEXT_AT:TEXT_AT + len(body)] = body
    x = 0
    for b in f:
        x ^= b
    f[2] = x
    return bytes(f)


def check(data):
    x = 0
    for b in data:
        x ^= b
    return len(data) > TEXT_AT and data[0] == MARKER and data[1] == len(data) and x == 0


class Board:
    def __init__(self):
        self.pressure, self.pressure_set = 0.0, 0.0
        self.temp, self.temp_set, self.thermo = 20.0, 20.0, False
        self.valve, self.counting, self.cylinder, self.flow = False, False, 0, 0
        self.outputs = 0

    def step(self, dt):
        self.pressure += (self.pressure_set - self.pressure) * min(1.0, dt)
        if self.thermo:
            self.temp += (self.temp_set - self.temp) * min(1.0, dt / 5)
        if self.valve and self.counting:
            self.cylinder += 1
            self.flow += 2

    def answer(self, text):
        name, _, value = text.replace(";", ",").replace("=", ",").replace(" ", ",").partition(",")
        if name == PRESSURE:
            self.pressure_set = float(value or 0)
        elif name == TEMP_SET:
            self.temp_set = float(value or 0)
        elif name in (THERMO_ON, THERMO_OFF):
            self.thermo = name == THERMO_ON
        elif name in EV_ON or name in EV_OFF:
            self.valve = name in EV_ON
        elif name == CLEAR:
            self.counting, self.cylinder, self.flow = True, 0, 0
        if name == VERSION:
            return "VVV " + SEP.join(["1", "0", ""])
        if name == SERIAL:
            return "MMM " + SEP.join(["BENCH0001", ""])
        if name == CYCLIC[0]:
            return "SSS " + SEP.join(["0" * 18, str(int(self.pressure)), str(int(self.temp)), str(self.flow), str(self.cylinder), ""])
        if name == CYCLIC[1]:
            return "TTT " + SEP.join([str(int(self.temp)), str(int(self.temp)), str(self.flow), "0", "0", ""])
        if name == CYCLIC[2]:
            return "SST " + SEP.join(["0" * 18, ""])
        return "CHK "

    def sensor(self, data):
        cmd = data[1] if len(data) > 1 else 0
        if cmd == ATTIVA_USCITE and len(data) > 2:
            self.outputs = data[2]
        t = int(self.temp * 100)
        return bytes([cmd, 0, self.outputs & 0xFF, 0] + [t // 100, t % 100] * 4)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 5000
    board, sensor = socket.socket(socket.AF_INET, socket.SOCK_DGRAM), socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    board.bind(("0.0.0.0", port))
    sensor.bind(("0.0.0.0", 21020))
    state, last = Board(), time.time()
    print("board: listening on %d and 21020" % port, flush=True)
    while True:
        ready, _, _ = select.select([board, sensor], [], [], 0.2)
        now = time.time()
        state.step(now - last)
        last = now
        for s in ready:
            data, (ip, sport) = s.recvfrom(1024)
            if s is sensor:
                print("sensor:", data.hex(), flush=True)
                s.sendto(state.sensor(data), (ip, sport))
            elif not check(data):
                print("bad frame:", data.hex(), flush=True)
            else:
                text = data[TEXT_AT:-1].decode("ascii", "replace")
                print("command:", text, flush=True)
                s.sendto(frame(state.answer(text), data[NUM_AT]), (ip, port))


if __name__ == "__main__":
    main()
