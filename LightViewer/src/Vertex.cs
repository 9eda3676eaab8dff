/*
 * Defines three sequential-layout vertex structs. Each SizeInBytes equals the summed size of its
 * float fields: 12 = 3 × 4, 16 = 4 × 4, 40 = 16 + 16 + 4 + 4. Any change to the fields must change
 * SizeInBytes and the field order to match.
 */
using System.Runtime.InteropServices;
using OpenTK;

namespace LightViewer
{
    /// <summary>
    /// 位置だけの頂点(縮尺表示・参照データ用)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Vertex
    {
        public Vector3 position;
        public static readonly int SizeInBytes = 12;

        public Vertex(Vector3 position)
        {
            this.position = position;
        }
    }

    /// <summary>
    /// 表示用の頂点: x,y,z と w に詰めた属性値(反射強度・エコー・レイヤー・品質・時間区分)
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Vertex4Disp
    {
        public Vector4 xyzi;
        public static readonly int SizeInBytes = 16;

        public Vertex4Disp(Vector4 xyzi)
        {
            this.xyzi = xyzi;
        }
    }

    /// <summary>
    /// キャリブレーション用の頂点(40バイト): (x,y,z,距離), (roll,pitch,heading,走査角), info1, info2。
    /// info2 にはグループ番号 x 2^26 を足し込む(シェーダは info2 / 67108864 で取り出す)。
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Vertex4Calib
    {
        public Vector4 xyzl;
        public Vector4 rpha;
        public float info1;
        public float info2;
        public static readonly int SizeInBytes = 40;

        public Vertex4Calib(float x, float y, float z, float roll, float pitch, float heading, float scanAngle, float range,
            float info1, float info2, int i0, int i1, int i2, int i3, int i4, int group)
        {
            // The arguments come with scanAngle before range, but range is stored in xyzl.w and
            // scanAngle in rpha.w.
            xyzl = new Vector4(x, y, z, range);
            rpha = new Vector4(roll, pitch, heading, scanAngle);
            this.info1 = info1;
            // The group goes into info2 as group × 67108864, so group 1 with info2 = 0 stores
            // 67108864.
            this.info2 = info2 + group * 67108864f;
        }
    }
}
