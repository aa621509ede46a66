#!/usr/bin/env python3
"""Stand-in for the protection relay (a device, not rebuilt here; see README).

A Modbus RTU slave on a serial device path: read coils (01) for coils 20-27, read holding
registers (03) for 0-12 and 128-137, write single register (06) for 0-12. Frames for another
address or with a bad CRC get no answer. The registers and coils live in a text file, one a line
("registro N VALOR" or "coil N VALOR", decimal or 0x...): it is read for each request, and a
register that is written goes back into it.

Use: rele.py DISPOSITIVO ARQUIVO [--endereco N]
"""
import argparse
import os
import select
import termios
import tty


def crc16(dados):
    crc = 0xFFFF
    for byte in dados:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def ler_mapa(arquivo):
    mapa = {}
    with open(arquivo) as f:
        for linha in f:
            partes = linha.split('#')[0].split()
            if len(partes) == 3:
                mapa[(partes[0], int(partes[1]))] = int(partes[2], 0) & 0xFFFF
    return mapa


def gravar_registro(arquivo, registro, valor):
    with open(arquivo) as f:
        linhas = f.readlines()
    nova = 'registro %d 0x%04X\n' % (registro, valor)
    for i, linha in enumerate(linhas):
        partes = linha.split('#')[0].split()
        if len(partes) == 3 and partes[0] == 'registro' and int(partes[1]) == registro:
            linhas[i] = nova
            break
    else:
        linhas.append(nova)
    with open(arquivo, 'w') as f:
        f.writelines(linhas)


def responder(quadro, endereco, arquivo):
    if len(quadro) != 8 or quadro[0] != endereco or crc16(quadro[:6]) != quadro[6] | quadro[7] << 8:
        return None
    funcao, inicio, quantidade = quadro[1], quadro[2] << 8 | quadro[3], quadro[4] << 8 | quadro[5]
    faixa = range(inicio, inicio + quantidade)
    mapa = ler_mapa(arquivo)
    if funcao == 0x01 and quantidade and all(20 <= c <= 27 for c in faixa):
        dados = bytearray((quantidade + 7) // 8)
        for i, coil in enumerate(faixa):
            if mapa.get(('coil', coil), 0):
                dados[i // 8] |= 1 << (i % 8)
        resposta = bytes([endereco, funcao, len(dados)]) + dados
    elif funcao == 0x03 and quantidade and all(r <= 12 or 128 <= r <= 137 for r in faixa):
        dados = b''.join(mapa.get(('registro', r), 0).to_bytes(2, 'big') for r in faixa)
        resposta = bytes([endereco, funcao, len(dados)]) + dados
    elif funcao == 0x06 and inicio <= 12:
        gravar_registro(arquivo, inicio, quantidade)
        resposta = bytes(quadro[:6])
    else:
        resposta = bytes([endereco, funcao | 0x80, 0x02])
    crc = crc16(resposta)
    return resposta + bytes([crc & 0xFF, crc >> 8])


def main():
    argumentos = argparse.ArgumentParser(description='Relé simulado (Modbus RTU escravo)')
    argumentos.add_argument('dispositivo')
    argumentos.add_argument('arquivo')
    argumentos.add_argument('--endereco', type=int, default=1)
    opcoes = argumentos.parse_args()

    porta = os.open(opcoes.dispositivo, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(porta, termios.TCSANOW)
    quadro = b''
    while True:
        # A frame ends when the line is silent for 20 ms.
        if select.select([porta], [], [], 0.02)[0]:
            quadro += os.read(porta, 256)
            continue
        if quadro:
            resposta = responder(quadro, opcoes.endereco, opcoes.arquivo)
            if resposta:
                os.write(porta, resposta)
            quadro = b''


if __name__ == '__main__':
    main()
