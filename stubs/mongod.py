#!/usr/bin/python3
# Stands in for a MongoDB server: a mockupdb server that keeps the documents in memory while it runs.
import sys
import threading
from bson import ObjectId
from bson.int64 import Int64
from mockupdb import MockupDB

colecciones = {}


def responder(request):
    comando = request.command_name
    if comando.lower() in ('ismaster', 'hello'):
        return request.ok(ismaster=True, isWritablePrimary=True, maxWireVersion=17)
    if comando not in ('insert', 'find'):
        return request.ok()
    coleccion = colecciones.setdefault((request.namespace, request.doc[comando]), [])
    if comando == 'find':
        return request.ok(cursor={'id': Int64(0), 'ns': request.namespace + '.' + request.doc[comando], 'firstBatch': coleccion})
    errores = []
    for indice, documento in enumerate(request.doc['documents']):
        documento.setdefault('_id', ObjectId())
        if any(guardado['_id'] == documento['_id'] for guardado in coleccion):
            errores.append({'index': indice, 'code': 11000, 'errmsg': 'E11000 duplicate key error'})
        else:
            coleccion.append(documento)
    return request.ok(n=len(request.doc['documents']) - len(errores), writeErrors=errores)


servidor = MockupDB(port=int(sys.argv[1]) if len(sys.argv) > 1 else 27017, request_timeout=10 ** 9)
servidor.autoresponds(responder)
servidor.run()
threading.Event().wait()
