/*
 * Holds per-scan timing values and rotates 3-D points with quaternions. scanTimeStamps records a
 * scan number, raw timestamp and UTC time; its constructor leaves the offset and mark-index fields
 * at zero. Both public rotations in quaternionCalc wrap the point as a pure quaternion and build a
 * rotation quaternion and its inverse from a normalised axis. They then multiply these around the
 * point with the Hamilton product. The two differ in where the axis comes from and in the order of
 * the products, which sets the sense of rotation.
 */
using System;

using System.Management;

namespace weltaRix
{
    public class scanTimeStamps
    {
        public long scanNumber;
        public long timestamp;
        public long correspondingMarktimeIndex;
        public long offsetTimestamp;
        public double offsetMsec;
        public DateTime utc;

        public scanTimeStamps(long _scanNumber, long _timeStamp, DateTime _utc)
        {
            scanNumber = _scanNumber;
            timestamp = _timeStamp;
            utc = _utc;
        }
    }

    public class quaternionCalc
    {
        /// <summary>
        /// t is the scalar part; x, y and z are the vector part.
        /// </summary>
        public class quaternion
        {
            public double t;
            public double x;
            public double y;
            public double z;
        }

        public class xyz
        {
            public double x;
            public double y;
            public double z;
        }
        /// <summary>
        /// Hamilton product left·right. It is not commutative, so swapping the arguments flips the
        /// sign of the cross terms. Example: i·j, with left x = 1 and right y = 1, gives k (z = 1).
        /// </summary>
        quaternion Kakezan(quaternion left, quaternion right)
        {
            quaternion res = new quaternion();
            double tempt;
            double tempx;
            double tempy;
            double tempz;

            tempt = left.t * right.t;
            tempx = -left.x * right.x;
            tempy = -left.y * right.y;
            tempz = -left.z * right.z;
            res.t = tempt + tempx + tempy + tempz;

            tempt = left.t * right.x;
            tempx = right.t * left.x;
            tempy = left.y * right.z;
            tempz = -left.z * right.y;
            res.x = tempt + tempx + tempy + tempz;

            tempt = left.t * right.y;
            tempx = right.t * left.y;
            tempy = left.z * right.x;
            tempz = -left.x * right.z;
            res.y = tempt + tempx + tempy + tempz;

            tempt = left.t * right.z;
            tempx = right.t * left.z;
            tempy = left.x * right.y;
            tempz = -left.y * right.x;
            res.z = tempt + tempx + tempy + tempz;
            return res;
        }

        /// <summary>
        /// Normalises the axis, then builds cos(θ/2) + sin(θ/2)·axis, a unit quaternion for any
        /// non-zero axis, while a zero axis yields all zeros. Because the axis is rescaled here,
        /// callers may pass it at any length.
        /// </summary>
        quaternion MakeRotationalQuaternion(double radian, double AxisX, double AxisY, double AxisZ)
        {
            quaternion res = new quaternion();
            res.t = res.x = res.y = res.z = 0;
            double dLength = AxisX * AxisX + AxisY * AxisY + AxisZ * AxisZ;
            if (dLength <= 0)
                return res;
            dLength = 1 / Math.Sqrt(dLength);
            AxisX *= dLength;
            AxisY *= dLength;
            AxisZ *= dLength;
            double cosHalf = Math.Cos(0.5 * radian);
            double sinHalf = Math.Sin(0.5 * radian);
            res.t = cosHalf;
            res.x = sinHalf * AxisX;
            res.y = sinHalf * AxisY;
            res.z = sinHalf * AxisZ;

            return res;
        }

        /// <summary>
        /// Wraps a point as a pure quaternion with a zero scalar part so it can be multiplied by
        /// rotation quaternions.
        /// </summary>
        quaternion PutXYZToQuaternion(double PosX, double PosY, double PosZ)
        {
            quaternion res = new quaternion()
            {
                t = 0,
                x = PosX,
                y = PosY,
                z = PosZ
            };
            return res;
        }

        /// <summary>
        /// ある単位軸を中心にベクトルを回転した時の座標を返す
        /// </summary>
        /// <param name="X">出発点（回転前）のX座標</param>
        /// <param name="Y">出発点（回転前）のY座標</param>
        /// <param name="Z">出発点（回転前）のZ座標</param>
        /// <param name="axisUnitX">回転軸のベクトルのX成分、回転前の画像座標系ではX軸</param>
        /// <param name="axisUnitY">回転軸のベクトルのY成分、回転前の画像座標系ではY軸</param>
        /// <param name="axisUnitZ">回転軸のベクトルのZ成分、回転前の画像座標系ではZ軸</param>
        /// <param name="roundRadian">回転軸を中心にした回転角</param>
        /// <returns>回転後のXYZ座標値</returns>
        public xyz RotationAroundVector(double X, double Y, double Z, double axisUnitX, double axisUnitY, double axisUnitZ, double roundRadian)
        {
            xyz r = new xyz();
            double posX = X;
            double posY = Y;
            double posZ = Z;
            double UnitX;
            double UnitY;
            double UnitZ;
            quaternion qPos;
            quaternion qRot;
            quaternion qRotInv;
            // Dividing by the squared length rather than the length only rescales the axis.
            // MakeRotationalQuaternion normalises it again, so only its direction matters.
            double dLength = axisUnitX * axisUnitX + axisUnitY * axisUnitY + axisUnitZ * axisUnitZ;
            UnitX = axisUnitX / dLength;
            UnitY = axisUnitY / dLength;
            UnitZ = axisUnitZ / dLength;
            qPos = PutXYZToQuaternion(posX, posY, posZ);
            double roundRad = roundRadian;
            // A zero angle returns the input unchanged and skips the products.
            if (roundRad == 0)
            {
                r.x = X;
                r.y = Y;
                r.z = Z;
                return r;
            }

            qRot = MakeRotationalQuaternion(roundRad, UnitX, UnitY, UnitZ);
            qRotInv = MakeRotationalQuaternion(-roundRad, UnitX, UnitY, UnitZ);

            // The order q⁻¹·p·q turns the point by −roundRadian about the axis, the opposite sense
            // to RotationTowardVector. Example: point (1,0,0), axis (0,0,1) and angle π/2 give
            // (0,−1,0).
            qPos = Kakezan(qRotInv, qPos);
            qPos = Kakezan(qPos, qRot);
            r.x = qPos.x;
            r.y = qPos.y;
            r.z = qPos.z;
            return r;
        }

        /// <summary>
        /// ある単位軸を中心にベクトルを回転した時の座標を返す
        /// </summary>
        /// <param name="X">出発点（回転前）のX座標</param>
        /// <param name="Y">出発点（回転前）のY座標</param>
        /// <param name="Z">出発点（回転前）のZ座標</param>
        /// <param name="toX">回転して向かった座標点（回転前座標系）</param>
        /// <param name="toY">回転して向かった座標点（回転前座標系）</param>
        /// <param name="toZ">回転して向かった座標点（回転前座標系）</param>
        /// <param name="roundRadian">回転角度</param>
        /// <returns>回転後のXYZ座標値</returns>
        public xyz RotationTowardVector(double X, double Y, double Z, double toX, double toY, double toZ, double roundRadian)
        {
            xyz r = new xyz();

	        // The rotation axis is the cross product start × target, which is perpendicular to
	        // both, so rotating about it keeps the point in their shared plane. Example: (1,0,0)
	        // and (0,1,0) give axis (0,0,1), and angle π/2 then yields (0,1,0). Only the target's
	        // direction is used; the angle alone sets how far the point turns.
	        double ux = Y * toZ - Z * toY;
            double uy = Z * toX - X * toZ;
            double uz = X * toY - Y * toX;
            double posX = X;
            double posY = Y;
            double posZ = Z;
            double UnitX;
            double UnitY;
            double UnitZ;
            quaternion qPos;
            quaternion qRot;
            quaternion qRotInv;
            double len2 = ux * ux + uy * uy + uz * uz;

            // As in RotationAroundVector, only the axis direction survives the later
            // normalisation, so dividing by the squared length does not change the result.
            UnitX = ux / len2;
            UnitY = uy / len2;
            UnitZ = uz / len2;
            qPos = PutXYZToQuaternion(posX, posY, posZ);
            double roundRad = roundRadian;
            if (roundRad == 0)
            {
                r.x = X;
                r.y = Y;
                r.z = Z;
                return r;
            }
            qRot = MakeRotationalQuaternion(roundRad, UnitX, UnitY, UnitZ);
            qRotInv = MakeRotationalQuaternion(-roundRad, UnitX, UnitY, UnitZ);

            // Uses the q·p·q⁻¹ order, so a positive angle turns the point toward the target.
            qPos = Kakezan(qRot, qPos);
            qPos = Kakezan(qPos, qRotInv);
            r.x = qPos.x;
            r.y = qPos.y;
            r.z = qPos.z;
            return r;
        }
    }
}
