#!/usr/bin/env bash
# Stand-in for the relay's serial line on this machine (see README): a socat pty pair, the
# program's end linked where SerialPort.GetPortNames lists it, and the relay stand-in (rele.py)
# at the other end. It builds the LD_PRELOAD library that lets Mono's SerialPort open a pty.
# Use: stubs/linha.sh [PORTA] [ARQUIVO] [ENDERECO]
#   PORTA    the program's end (default /dev/ttyUSB0)
#   ARQUIVO  the stand-in's registers and coils (default rele.txt in the current folder, copied
#            from stubs/rele_exemplo.txt when it is not there)
#   ENDERECO the stand-in's relay address (default 1)
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
porta=${1:-/dev/ttyUSB0}
arquivo=${2:-rele.txt}
endereco=${3:-1}

gcc -shared -fPIC -o "$stubs/pty_modem.so" "$stubs/pty_modem.c" -ldl
[ -e "$arquivo" ] || cp "$stubs/rele_exemplo.txt" "$arquivo"

rele_pty=$(mktemp -u /tmp/rele_pty.XXXXXX)
socat pty,raw,echo=0,link="$porta" pty,raw,echo=0,link="$rele_pty" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT
while [ ! -e "$porta" ] || [ ! -e "$rele_pty" ]; do sleep 0.1; done

echo "Linha pronta: o programa usa $porta; relé simulado no endereço $endereco, arquivo $arquivo."
echo "Inicie o programa com LD_PRELOAD=$stubs/pty_modem.so"
python3 "$stubs/rele.py" "$rele_pty" "$arquivo" --endereco "$endereco"
