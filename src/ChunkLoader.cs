/*
 * Defines the chunk identifiers and in-memory data types for a chunk-based 3D model file. FileHead
 * exposes sixteen-bit chunk IDs widened to UInt32, which matches the UInt32 ID field of tChunk. It
 * also offers helpers that turn raw byte buffers into int and float values. The other classes are
 * plain field containers: t3DMdoel holds lists of tMaterialInfo and t3DObject, and each t3DObject
 * holds arrays of CVector3, CVector2 and tFace. No type here reads a stream or keeps counts
 * consistent with array sizes.
 */
using System;
using System.Collections.Generic;

namespace Model3D
{
    public class FileHead
    {
        private const UInt16 _PRIMARY = 0x4D4D;
        private const UInt16 _OBJECTINFO = 0x3D3D;
        private const UInt16 _VERSION = 0x0002;
        private const UInt16 _EDITKEYFRAME = 0xB000;

        private const UInt16 _MATERIAL = 0xAFFF;
        private const UInt16 _OBJECT = 0x4000;

        private const UInt16 _MATNAME = 0xA000;
        private const UInt16 _MATDIFFUSE = 0xA020;
        private const UInt16 _MATMAP = 0xA200;
        private const UInt16 _MATMAPFILE = 0xA300;

        private const UInt16 _OBJECT_MESH = 0x4100;
        private const UInt16 _OBJECT_VERTICES = 0x4110;
        private const UInt16 _OBJECT_FACES = 0x4120;
        private const UInt16 _OBJECT_MATERIAL = 0x4130;
        private const UInt16 _OBJECT_UV = 0x4140;

        /// <summary>
        /// Each property returns its UInt16 constant widened to UInt32, so 0x4D4D reads as
        /// 0x00004D4D; the empty setter discards any assigned value.
        /// </summary>
        public static UInt32 PRIMARY
        {
            get { return FileHead._PRIMARY; }
            set { }
        }

        public static UInt32 OBJECTINFO
        {
            get { return FileHead._OBJECTINFO; }
            set { }
        }

        public static UInt32 VERSION
        {
            get { return FileHead._VERSION; }
            set { }
        }

        public static UInt32 EDITKEYFRAME
        {
            get { return FileHead._EDITKEYFRAME; }
            set { }
        }


        public static UInt32 MATERIAL
        {
            get { return FileHead._MATERIAL; }
            set { }
        }

        public static UInt32 OBJECT
        {
            get { return FileHead._OBJECT; }
            set { }
        }

        public static UInt32 MATNAME
        {
            get { return FileHead._MATNAME; }
            set { }
        }

        public static UInt32 MATDIFFUSE
        {
            get { return FileHead._MATDIFFUSE; }
            set { }
        }

        public static UInt32 MATMAP
        {
            get { return FileHead._MATMAP; }
            set { }
        }

        public static UInt32 MATMAPFILE
        {
            get { return FileHead._MATMAPFILE; }
            set { }
        }

        public static UInt32 OBJECT_MESH
        {
            get { return FileHead._OBJECT_MESH; }
            set { }
        }

        public static UInt32 OBJECT_VERTICES
        {
            get { return FileHead._OBJECT_VERTICES; }
            set { }
        }

        public static UInt32 OBJECT_FACES
        {
            get { return FileHead._OBJECT_FACES; }
            set { }
        }

        public static UInt32 OBJECT_MATERIAL
        {
            get { return FileHead._OBJECT_MATERIAL; }
            set { }
        }

        public static UInt32 OBJECT_UV
        {
            get { return FileHead._OBJECT_UV; }
            set { }
        }

        /// <summary>
        /// Reads only the first four bytes of buffer, in the machine's byte order, and ignores any
        /// later bytes; BitConverter throws if buffer is null or holds fewer than four bytes.
        /// </summary>
        public static int byte2int(byte[] buffer)
        {
            return BitConverter.ToInt32(buffer, 0);

        }

        /// <summary>
        /// Same rules as byte2int: four bytes from index 0 in machine byte order, read as a
        /// single-precision float.
        /// </summary>
        public static float byte2float(byte[] buffer)
        {
            return BitConverter.ToSingle(buffer, 0);
        }
    };

    public class CVector3
    {
        public float x, y, z;
    };

    public class CVector2
    {
        public float x, y;
    }

    public class tFace
    {
        /// <summary>
        /// Both arrays are fixed at three entries, so each face is stored as exactly three indices.
        /// </summary>
        public int[] vertIndex = new int[3];
        public int[] coordIndex = new int[3];
    }

    public class tMaterialInfo
    {
        /// <summary>
        /// Names start as empty strings rather than null, so they can be read before any value is
        /// assigned.
        /// </summary>
        public string strName = "";
        public string strFile = "";
        public int texureId;
        public int[] color = new int[3];

        public float uTile;
        public float vTile;
        public float uOffset;
        public float vOffset;
    }

    public class t3DObject
    {
        /// <summary>
        /// These counts are plain fields; nothing here ties them to the lengths of the arrays
        /// below, which start out null.
        /// </summary>
        public int numOfVerts;
        public int numOfFaces;
        public int numTexVertex;
        public int materialID;
        public bool bHasTexture;
        public string strName;

        public CVector3[] pVerts;
        public CVector3[] pNormals;
        public CVector2[] pTexVerts;
        public tFace[] pFaces;
    };

    public class t3DMdoel
    {
        /// <summary>
        /// The lists start empty, and adding to them does not update these count fields.
        /// </summary>
        public int numOfObjects;
        public int numOfMaterials;
        public List<tMaterialInfo> pMaterials = new List<tMaterialInfo>();

        public List<t3DObject> pObject = new List<t3DObject>();
    };

    public class tIndices
    {
        public ushort a, b, c, bVisible;
    }

    public class tChunk
    {
        /// <summary>
        /// Because ID is UInt32, it compares directly against the FileHead properties without a
        /// cast.
        /// </summary>
        public UInt32 ID;
        public UInt32 length;
        public UInt32 bytesRead;
    };
}
