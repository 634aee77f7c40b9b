#!/usr/bin/env python3
"""Stand-in for the IWT323 Wi-Fi module, the device on the other end of the serial port.

Opens a pseudo-terminal, links its slave end to the path given as the first argument, prints
that path and then each command it receives, and answers as the module that src/IWT323.cs
talks to, from settings kept in memory. Starting settings follow the path as name=value, the
name being a setting's last word (ssid=HomeNet) or group.name (comm.remote=/x, ip.remote=80).

    python3 stubs/iwt323_module.py /tmp/iwt323 ssid=HomeNet
"""
import os
import pty
import sys
import tty

settings = {
    'wlan ssid': '', 'wlan phrase': '', 'wlan mac': '00:06:66:00:00:01', 'sys autoconn': '0',
    'ip dhcp': '1', 'ip address': '0.0.0.0', 'ip localport': '2000',
    'ip netmask': '255.255.255.0', 'ip gateway': '0.0.0.0', 'ip host': '0.0.0.0',
    'ip remote': '80', 'ip proto': '2', 'dns address': '0.0.0.0', 'comm remote': '',
    'opt deviceid': 'IWT323',
}
PROTO_BITS = [(1, 'UDP'), (2, 'TCP'), (4, 'SECURE'), (8, 'TCP_CLIENT'), (16, 'HTTP')]


def get(group):
    s = settings
    if group == 'wlan':
        return ['SSID=' + s['wlan ssid'], 'Passphrase=' + s['wlan phrase']]
    if group == 'ip':
        proto = int(s['ip proto'], 0)
        return ['DHCP=' + ('OFF' if s['ip dhcp'] == '0' else 'ON'),
                'IP=%s:%s' % (s['ip address'], s['ip localport']),
                'NM=' + s['ip netmask'], 'GW=' + s['ip gateway'],
                'HOST=%s:%s' % (s['ip host'], s['ip remote']),
                'PROTO=' + ','.join(name for bit, name in PROTO_BITS if proto & bit)]
    if group == 'dns':
        return ['DNS=' + s['dns address']]
    if group == 'sys':
        return ['Autoconn=' + s['sys autoconn']]
    if group == 'comm':
        return ['REMOTE=GET ' + s['comm remote']]
    if group == 'mac':
        return ['Mac Addr=' + s['wlan mac']]
    if group == 'opt':
        return ['DeviceId=' + s['opt deviceid']]
    return None


def command(line):
    words = line.split(' ', 3)
    if words[0] == 'set' and len(words) >= 3:
        settings[words[1] + ' ' + words[2]] = words[3] if len(words) > 3 else ''
        return ['AOK']
    if words[0] == 'get' and len(words) == 2 and get(words[1]):
        return get(words[1])
    if line == 'save':
        return ['Storing in config']
    if line == 'exit':
        return ['EXIT']
    if line == 'reboot':
        return []
    return ['ERR: ?-Cmd']


def main():
    path = sys.argv[1]
    for arg in sys.argv[2:]:
        name, value = arg.split('=', 1)
        settings[next(k for k in settings
                      if k == name.replace('.', ' ') or k.endswith(' ' + name))] = value
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    print(path, flush=True)

    command_mode = False
    pending = b''
    while True:
        pending += os.read(master, 1024)
        while True:
            if not command_mode:
                if b'$$$' not in pending:
                    pending = pending[-2:]
                    break
                pending = pending.split(b'$$$', 1)[1]
                command_mode = True
                replies = ['CMD']
            elif b'\r' in pending:
                line, pending = pending.split(b'\r', 1)
                line = line.decode('ascii', 'replace').strip('\n')
                if not line:
                    continue
                print(line, flush=True)
                command_mode = line not in ('exit', 'reboot')
                replies = command(line)
            else:
                break
            os.write(master, ''.join(r + '\r\n' for r in replies).encode('ascii'))


if __name__ == '__main__':
    main()
