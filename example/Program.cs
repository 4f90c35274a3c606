using System;
using System.IO;
using Model3D;

// Reads the first chunk header of a 3DS file (a 16-bit ID, then a 32-bit length, little-endian)
// and builds a small model by hand. A file too short for a header throws from FileHead.byte2int.
byte[] data = File.ReadAllBytes(args[0]);
var chunk = new tChunk();
chunk.ID = (UInt32)FileHead.byte2int(data) & 0xFFFF;
chunk.length = (UInt32)FileHead.byte2int(data[2..]);
Console.WriteLine($"chunk 0x{chunk.ID:X4}, length {chunk.length}, primary: {chunk.ID == FileHead.PRIMARY}");

var model = new t3DMdoel();
var face = new tFace();
face.vertIndex = new[] { 0, 1, 2 };
model.pObject.Add(new t3DObject
{
    strName = "triangle",
    numOfVerts = 3,
    numOfFaces = 1,
    pVerts = new[] { new CVector3(), new CVector3 { x = 1 }, new CVector3 { y = 1 } },
    pFaces = new[] { face },
});
model.pMaterials.Add(new tMaterialInfo { strName = "default" });
Console.WriteLine($"objects: {model.pObject.Count}, materials: {model.pMaterials.Count}");
