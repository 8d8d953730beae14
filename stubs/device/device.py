#!/usr/bin/env python3
"""Stand-in for the gateway device, for tests only (no real device exists here).

Behaves as one device on the network as the program's code expects: answers the locator
request (clsLocator.cs), and on a magic packet carrying its MAC runs BOOTP and reads the image
over TFTP (clsEflash.cs, clsBOOTPProtocol.cs). Each image received is kept in the folder given
on the command line as NNN_<file name>; an image that would end past the flash gets a TFTP error.
Every reply is computed from what was received and the settings; run it inside its network
namespace (stubs/device/netns.sh), as root.
"""
import argparse
import os
import re
import select
import socket
import time

# Hardware bytes: locator reply 62/63 and BOOTP request 245/246 (clsGlobalVariables.cs:56-65).
HW_BYTES = {'stellaris': b'\xff\xff', 'tiva': b'\x48\x1f'}
LOCATOR_REQUEST = b'\xee\x04\x7b\x93'  # clsLocator.cs:165
BOOTP_RESEND, RRQ_RESEND, IDLE_LIMIT = 1.0, 0.4, 70.0
BOOTP_LIMIT = 5.0  # a BOOTP request with no reply is given up after this long
# An image must end within the flash: load offset (BOOTP vend[0..3]) + size.
FLASH_SIZE = {'stellaris': 0x40000, 'tiva': 0x80000}


def udp(iPort):
    """A UDP socket on 0.0.0.0:iPort (Linux delivers no broadcast to a unicast-bound socket)."""
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    sock.setsockopt(socket.SOL_SOCKET, socket.SO_BROADCAST, 1)
    sock.bind(('', iPort))
    return sock


def locator_reply(ip, mac, title, hw):
    """84-byte reply as clsLocator.GetPacket parses it (clsLocator.cs:25-36, 202-276)."""
    rep = bytearray(84)
    rep[0:3] = b'\xff\x54\x7b'                  # tag, length 84, discover-target 123
    rep[3:5] = b'\x00\x00'                      # board type, board id
    rep[5:9] = socket.inet_aton(ip)
    rep[9:15] = mac
    rep[15:19] = b'\x01\x00\x00\x00'            # firmware version
    rep[19:60] = title.encode('ascii')[:41].ljust(41, b'\0')
    rep[61] = 0                                 # download status 0 = "Enabled"
    rep[62:64] = hw                             # start of the 20 reserved bytes 62..81
    rep[83] = (0x100 - sum(rep[0:60]) - sum(rep[61:82])) & 0xFF  # 60 and 82 not summed
    return bytes(rep)


def bootp_request(xid, server, mac, hw):
    """300-byte BOOTP request as clsEflash.cs:350-412 and clsBOOTPProtocol.cs:283-366 read it."""
    req = bytearray(300)
    req[0:3] = b'\x01\x01\x06'                  # op 1, htype 1, hlen 6
    req[4:8] = xid
    req[20:24] = socket.inet_aton(server)       # siaddr: echoed by the program in Global mode
    req[28:34] = mac                            # chaddr
    # vend[0..1] = 00 00 passes the lock check (clsEflash.cs:407-412); hardware at 245/246.
    req[245:247] = hw
    return bytes(req)


def main():
    par = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    par.add_argument('--ip', required=True, help='own IPv4 address (sent in the locator reply)')
    par.add_argument('--mac', required=True, help='MAC as aa:bb:cc:dd:ee:ff')
    par.add_argument('--type', required=True, choices=sorted(HW_BYTES))
    par.add_argument('--title', required=True, help='application title, ASCII, at most 41 chars')
    par.add_argument('--dir', required=True, help='folder for the images received')
    args = par.parse_args()
    mac = bytes(int(x, 16) for x in re.split('[:.-]', args.mac))
    hw = HW_BYTES[args.type]
    os.makedirs(args.dir, exist_ok=True)

    def log(text):
        print('%s %s: %s' % (time.strftime('%H:%M:%S'), args.title, text), flush=True)

    sk_loc, sk_magic, sk_bootp, sk_tftp = udp(23), udp(9), udp(68), udp(13633)
    state, xid, server, reply, image, block = 'idle', b'', '', None, bytearray(), 0
    pending, dest, interval, next_send, deadline = None, None, 0.0, 0.0, 0.0
    log('up: ip %s mac %s type %s' % (args.ip, mac.hex(':'), args.type))
    while True:
        now = time.monotonic()
        if state != 'idle' and now > deadline:
            log('%s: no answer, back to idle' % state)
            state, pending = 'idle', None
        if pending and now >= next_send:
            (sk_bootp if state == 'bootp' else sk_tftp).sendto(pending, dest)
            next_send = now + interval
        ready, _, _ = select.select([sk_loc, sk_magic, sk_bootp, sk_tftp], [], [], 0.1)
        for sock in ready:
            data, src = sock.recvfrom(2048)
            if sock is sk_loc and data == LOCATOR_REQUEST:
                sk_loc.sendto(locator_reply(args.ip, mac, args.title, hw), src)
                log('locator request from %s:%d answered' % src)
            elif sock is sk_magic and len(data) in (30, 31) and data[6:30] == mac * 4 \
                    and data[0] in (0xB5, 0xC5) and data[:6] == data[:1] * 6:
                # Header C5 (Tiva) / B5 (other) (clsEflash.cs:970-979). Both are taken so the
                # program's own type check on the BOOTP request (clsEflash.cs:359-389) decides.
                xid, server = os.urandom(4), src[0]
                state, pending, dest = 'bootp', bootp_request(xid, server, mac, hw), ('255.255.255.255', 67)
                interval, next_send, deadline = BOOTP_RESEND, now, now + BOOTP_LIMIT
                log('magic packet (%d bytes, header %02X) from %s: BOOTP request xid %s'
                    % (len(data), data[0], server, xid.hex()))
            elif sock is sk_bootp and state == 'bootp' and len(data) >= 244 and data[0] == 2 \
                    and data[4:8] == xid and data[28:34] == mac:
                # Reply as clsBOOTPProtocol.GetDataOfBootpProtocol builds it (clsBOOTPProtocol.cs:386-462).
                fname = data[108:236].split(b'\0')[0]
                reply = {'yiaddr': socket.inet_ntoa(data[16:20]), 'siaddr': socket.inet_ntoa(data[20:24]),
                         'file': fname.decode('latin-1'), 'offset': data[236:240].hex(':'),
                         'filler': data[240:243].hex(), 'reset': '%02x' % data[243]}
                log('BOOTP reply from %s:%d %s' % (src + (reply,)))
                state, image, block = 'tftp', bytearray(), 1
                pending, dest = b'\x00\x01' + fname + b'\x00octet\x00', (reply['siaddr'], 69)
                interval, next_send, deadline = RRQ_RESEND, now, now + IDLE_LIMIT
            elif sock is sk_tftp and len(data) >= 4 and data[:2] == b'\x00\x03':
                iBlock = int.from_bytes(data[2:4], 'big')
                if state == 'tftp' and iBlock == block and \
                        int(reply['offset'].replace(':', ''), 16) + len(image) + len(data) - 4 > FLASH_SIZE[args.type]:
                    sk_tftp.sendto(b'\x00\x05\x00\x03Image exceeds the flash\x00', src)
                    log('block %d of %s ends past the flash: TFTP error 3' % (iBlock, reply['file']))
                    state, pending = 'idle', None
                    continue
                if state == 'tftp' and iBlock == block:
                    image += data[4:]
                    pending, block, deadline = None, block + 1, now + IDLE_LIMIT
                    if len(data) - 4 < 512:
                        base = re.split(r'[\\/]', reply['file'])[-1] or 'image'
                        name = '%03d_%s' % (len(os.listdir(args.dir)) + 1, base)
                        with open(os.path.join(args.dir, name), 'wb') as fimg:
                            fimg.write(image)
                        log('stored %s: %d bytes in %d blocks, offset %s filler %s reset %s'
                            % (name, len(image), iBlock, reply['offset'], reply['filler'], reply['reset']))
                        state = 'idle'
                if iBlock < block:  # new block or a repeat of one already taken: acknowledge
                    sk_tftp.sendto(b'\x00\x04' + data[2:4], src)


if __name__ == '__main__':
    main()
