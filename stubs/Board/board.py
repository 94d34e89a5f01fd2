#!/usr/bin/env python3
"""Stand-in for the bench's electronics: the main board (UDP, framed ASCII commands) and the sensor board
(UDP 21020, 12-byte replies). A device this machine lacks, written from the program's own code
(Connections/Communications.cs, Form1.BoardMessages/MainButtons/TimerAndCoder/InfoPanels.cs). The program's hidden pools are stand-ins (the number pool
returns the id, the string pool the id as an 8-digit token), so offsets, marker and command texts here are those same
numbers and tokens: both ends use them. Run it where config.conf points the program (see README: stubs/Board/netns.sh).
Logs every command it gets, one line each, on stdout. A line "alarms XXXXXXXXXXXXXXXXXX" on stdin sets the alarm
characters of its SSS status (a bench switch tripped), e.g. EMERGENZA at position 14; "mute 1" stops its answers
to the main board's frames (the cable pulled), "mute 0" brings them back; each console line is logged once taken."""
import os, select, socket, sys, time

MARKER, TEXT_AT, NUM_AT, SEP = 79, 4, 3, " "
VERSION, SERIAL, CYCLIC = "00039127", "00039163", ("00043972", "00043980", "00044020")
PRESSURE, TEMP_SET, THERMO_ON, THERMO_OFF, CLEAR = "00040507", "00040527", "00040523", "00040561", "00039087"
EV_ON = {"00039243", "00039291", "00039275", "00039323", "00039307", "00039355"}
EV_OFF = {"00039283", "00039267", "00039315", "00039299", "00039347", "00039340"}
# what stands between a set command and its value: plain text in the code, or a pool id's token (Form1.MainButtons
# ToggleThermoregulation; FormTestIniettore.RemoteCodeRequest/SelectionBackflow and Form1's pressure commands)
VALUE_SEPARATORS = (",", ";", "=", " ", "3B", "00043736", "00035673", "00061964", "00062515", "00063205")
# SSS alarm characters (ParseBoardMessage reads positions 4..15): '0' (dcn(66)) is no alarm, MAGNETO at 7 is fine on 'C'
# (dcn(67)); SST reads 0..14, no alarm on '0'
NO_ALARMS, SST_CLEAR = "0000000C0000000000", "0" * 15
POLLING, SET_SENSORE, ATTIVA_USCITE = 26, 5, 18


def xor(data):
    x = 0
    for b in data:
        x ^= b
    return x


def frame(text, num):
    body = text.encode("ascii")
    f = bytearray(len(body) + TEXT_AT + 1)
    f[0], f[1], f[NUM_AT] = MARKER, len(f), num
    f[TEXT_AT:TEXT_AT + len(body)] = body
    f[2] = xor(f)
    return bytes(f)


def check(data):
    return len(data) > TEXT_AT and data[0] == MARKER and data[1] == len(data) and xor(data) == 0


def fields(code, *values):
    return code + " " + SEP.join([str(v) for v in values] + [""])


class Board:
    def __init__(self):
        self.pressure, self.pressure_set = 0.0, 0.0
        self.temp, self.temp_set, self.thermo = 20.0, 20.0, False
        self.valve, self.counting, self.cylinder, self.flow = False, False, 0.0, 0.0
        self.outputs, self.alarms, self.mute = 0, NO_ALARMS, False

    def step(self, dt):
        self.pressure += (self.pressure_set - self.pressure) * min(1.0, dt / 0.3)
        if self.thermo:
            self.temp += (self.temp_set - self.temp) * min(1.0, dt / 2)
        if self.valve and self.counting:
            self.cylinder += 50 * dt
            self.flow += 100 * dt

    def answer(self, text):
        name, value = text[:8], text[8:]
        for sep in VALUE_SEPARATORS:
            if value.startswith(sep):
                value = value[len(sep):]
                break
        try:
            number = float(value.replace(",", "."))
        except ValueError:
            number = 0.0
        if name == PRESSURE:
            self.pressure_set = number
        elif name == TEMP_SET:
            self.temp_set = number
        elif name in (THERMO_ON, THERMO_OFF):
            self.thermo = name == THERMO_ON
        elif name in EV_ON or name in EV_OFF:
            self.valve = name in EV_ON
        elif name == CLEAR:
            self.counting, self.cylinder, self.flow = True, 0.0, 0.0
        t, flow = int(self.temp), int(self.flow)
        if text == VERSION:
            return fields("VVV", 1, 0)
        if text == SERIAL:
            return fields("MMM", "BENCH0001")
        if text == CYCLIC[0]:  # alarms, rail counts, tank temperature, injector flow, -, cylinder, response time
            return fields("SSS", self.alarms, round(self.pressure), t, flow, 0, int(self.cylinder), 0)
        if text == CYCLIC[1]:  # return and pump outlet temperatures, pump flow, inlet and inner pump pressure
            return fields("TTT", t, t, flow, 0, 0)
        if text == CYCLIC[2]:  # alarms, HV1, HV2, encoder, burette strokes, ruler position
            return fields("SST", SST_CLEAR, 0, 0, 0, 0, 0)
        return "CHK "

    def sensor(self, data):
        cmd = data[0] if data else 0
        if cmd == ATTIVA_USCITE and len(data) > 1:
            self.outputs = data[1]
        t = int(self.temp * 100)
        return bytes([cmd, 0, self.outputs & 0xFF, 0] + [t // 100, t % 100] * 4)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 5000
    board, sensor = socket.socket(socket.AF_INET, socket.SOCK_DGRAM), socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    board.bind(("0.0.0.0", port))
    sensor.bind(("0.0.0.0", 21020))
    state, last, inputs, console = Board(), time.time(), [sys.stdin], ""
    print("board: listening on %d and 21020" % port, flush=True)
    while True:
        ready, _, _ = select.select([board, sensor] + inputs, [], [], 0.2)
        now = time.time()
        state.step(now - last)
        last = now
        for s in ready:
            if s is sys.stdin:
                # read what has come, not a buffered line: a second line already in the buffer would wait for the next
                chunk = os.read(sys.stdin.fileno(), 4096).decode("ascii")
                if not chunk:
                    inputs = []
                console += chunk
                while "\n" in console:
                    line, console = console.split("\n", 1)
                    if line.startswith("alarms "):
                        state.alarms = line.split()[1]
                    elif line.startswith("mute "):
                        state.mute = line.split()[1] == "1"
                    print("console:", line, flush=True)
                continue
            data, (ip, sport) = s.recvfrom(1024)
            if s is sensor:
                print("sensor:", data.hex(), flush=True)
                s.sendto(state.sensor(data), (ip, sport))
            elif not check(data):
                print("bad frame:", data.hex(), flush=True)
            else:
                text = data[TEXT_AT:-1].decode("ascii", "replace")
                print("command:", text, flush=True)
                answer = state.answer(text)
                if not state.mute:
                    s.sendto(frame(answer, data[NUM_AT]), (ip, port))


if __name__ == "__main__":
    main()
