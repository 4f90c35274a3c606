/*
 * Checks with xUnit facts how the Model3D decoders and model types behave. FileHead.byte2int and
 * byte2float read a little-endian value from the first four bytes of a buffer and throw on short
 * or null input. PRIMARY differs from the other chunk ID constants. New model types start with
 * three-element index arrays and empty or null names. Each fact builds its own data.
 */
using System;
using Model3D;
using Xunit;

public class ChunkLoaderTests
{
    [Fact]
    public void ChunkIdReadFromItsBytesIsPrimaryAndNoOtherId()
    {
        // A 3DS file starts with the 16-bit ID 0x4D4D; byte2int reads it with two zero bytes after it.
        var chunk = new tChunk();
        // Read low byte first, these bytes give 0x00004D4D, so no 16-bit mask is needed here.
        chunk.ID = (UInt32)FileHead.byte2int(new byte[] { 0x4D, 0x4D, 0, 0 });

        Assert.Equal(FileHead.PRIMARY, chunk.ID);
        UInt32[] others =
        {
            FileHead.OBJECTINFO, FileHead.VERSION, FileHead.EDITKEYFRAME, FileHead.MATERIAL,
            FileHead.OBJECT, FileHead.MATNAME, FileHead.MATDIFFUSE, FileHead.MATMAP,
            FileHead.MATMAPFILE, FileHead.OBJECT_MESH, FileHead.OBJECT_VERTICES,
            FileHead.OBJECT_FACES, FileHead.OBJECT_MATERIAL, FileHead.OBJECT_UV,
        };
        Assert.DoesNotContain(chunk.ID, others);

        // The fact expects this assignment to leave PRIMARY at 0x4D4D.
        FileHead.PRIMARY = 0;
        Assert.Equal(0x4D4Du, FileHead.PRIMARY);
    }

    [Fact]
    public void DecodersReadOnlyTheFirstFourBytes()
    {
        // Bytes 78 56 34 12 read low byte first give 0x12345678, and the trailing 0xFF must not
        // affect the result.
        Assert.Equal(0x12345678, FileHead.byte2int(new byte[] { 0x78, 0x56, 0x34, 0x12, 0xFF }));

        byte[] single = new byte[5];
        // BitConverter writes in the machine's byte order, so this expects byte2float to decode in
        // that same order.
        BitConverter.GetBytes(1.5f).CopyTo(single, 0);
        single[4] = 0xFF;
        Assert.Equal(1.5f, FileHead.byte2float(single));
    }

    [Fact]
    public void DecodersThrowOnShortOrNullBuffers()
    {
        // Three bytes are one short of a 32-bit value.
        Assert.Throws<ArgumentException>(() => FileHead.byte2int(new byte[3]));
        Assert.Throws<ArgumentException>(() => FileHead.byte2float(new byte[3]));
        Assert.Throws<ArgumentNullException>(() => FileHead.byte2int(null));
        Assert.Throws<ArgumentNullException>(() => FileHead.byte2float(null));
    }

    [Fact]
    public void ModelHoldsATriangleObjectAndAMaterial()
    {
        var material = new tMaterialInfo();
        var face = new tFace();
        face.vertIndex = new[] { 0, 1, 2 };
        var triangle = new t3DObject
        {
            numOfVerts = 3,
            numOfFaces = 1,
            pVerts = new[] { new CVector3(), new CVector3 { x = 1 }, new CVector3 { y = 1 } },
            pFaces = new[] { face },
        };
        var model = new t3DMdoel();
        model.pObject.Add(triangle);
        model.pMaterials.Add(material);

        Assert.Single(model.pObject);
        Assert.Single(model.pMaterials);
        Assert.Equal(3, new tFace().vertIndex.Length);
        Assert.Equal(3, new tFace().coordIndex.Length);
        // Material names default to empty strings, while an object's name stays null unless it is
        // set.
        Assert.Equal("", material.strName);
        Assert.Equal("", material.strFile);
        Assert.Null(triangle.strName);
    }
}
