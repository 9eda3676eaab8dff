/*
 * Fixes a reference origin from the first location it is given and converts coordinates to and
 * from offsets relative to it. The first call to either setInitLocation overload stores the
 * floored X, Y and Z, and later calls change nothing while isInit is true. The getDiff methods
 * subtract the origin and the get methods add it back; each returns 0 while no origin is set.
 */
using System;
using OpenTK;
namespace LightViewer
{
    // 현재 기준 시간, 위치의 값. 데이터 저장 형태의 부동 소수점 문제를 해결하기 위해 int 로 저장하고 있다.
    public class baseLocationTime
    {
        public double baseX;
        public double baseY;
        public double baseZ;
        public double baseTVO;
        public double baseSAO;
        public bool isInit;
        public baseLocationTime()
        {
            isInit = false;
            baseX = 0;
            baseY = 0;
            baseZ = 0;
        }
        public void setInitLocation(double X, double Y, double Z, DateTime Dt)
        {
            if (!isInit)
            {
                // Flooring keeps the origin at whole numbers: X = 352104.78 gives baseX 352104, so
                // getDiff_X(352105.5) is 1.5 and getX(1.5) returns 352105.5. For negatives, -2.3
                // floors to -3.
                baseX = Math.Floor(X);
                baseY = Math.Floor(Y);
                baseZ = Math.Floor(Z);
                isInit = true;
            }
        }
        public void setInitLocation(double X, double Y, double Z, DateTime Dt, double TVO, double SAO)
        {
            if (!isInit)
            {
                baseX = Math.Floor(X);
                baseY = Math.Floor(Y);
                baseZ = Math.Floor(Z);
                // TVO and SAO are stored as given, not floored, and only this overload sets them;
                // otherwise they stay 0.
                baseTVO = TVO;
                baseSAO = SAO;
                isInit = true;
            }
        }

        public double getDiff_X(double X)
        {
            if (isInit)
            {
                return X - baseX;
            }
            else
            {
                // Returns 0 rather than X before init, and getX also returns 0 then, so an offset
                // taken before init does not convert back to the original value.
                return 0;
            }

        }
        public double getDiff_Y(double Y)
        {
            if (isInit)
            {
                return Y - baseY;
            }
            else
            {
                return 0;
            }
        }
        public double getDiff_Z(double Z)
        {
            if (isInit)
            {
                return Z - baseZ;
            }
            else
            {
                return 0;
            }

        }
        public double getX(double diffX)
        {
            if (isInit)
            {
                return baseX + diffX;
            }
            else
            {
                return 0;
            }

        }
        public double getY(double diffY)
        {
            if (isInit)
            {
                return baseY + diffY;
            }
            else
            {
                return 0;
            }

        }
        public double getZ(double diffZ)
        {
            if (isInit)
            {
                return baseZ + diffZ;
            }
            else
            {
                return 0;
            }
        }
    }
}
