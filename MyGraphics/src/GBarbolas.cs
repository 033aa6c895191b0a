/*
 * Represents a library symbol drawn in a single foreground colour. The constructor records the
 * group and item names and keeps the source path, along with its fill mode, points and type bytes.
 * Copy rebuilds an object from the names and the path, then carries over placement, size, angle
 * flip and colour. It also gives the clone its own copies of the point and type arrays. All reported
 * colours come from the one foreground field.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace MyGraphics
{
    [Serializable]
    public class GBarbolas : GSigns
    {
        public GBarbolas()
        {
            _nID = ObjectIDs.Barbolas;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strGroupName">分组名</param>
        /// <param name="strItemName">项名</param>
        /// <param name="gp">图形数据</param>
        public GBarbolas(string strGroupName, string strItemName,
            GraphicsPath gp)
        {
            _nID = ObjectIDs.Barbolas;
            _strGroupName = strGroupName;
            _strItemName = strItemName;
            _gpGPath = gp;
            // Reading FillMode, PathPoints and PathTypes throws when gp is null or unusable. The
            // empty catch then lets construction finish with only the ID and names set.
            try
            {
                _fillMode = gp.FillMode;
                _pfPathPoints = gp.PathPoints;
                _btPathTypes = gp.PathTypes;
            }
            catch { }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        public override GBase Copy()
        {
            GBarbolas bars = new GBarbolas(_strGroupName, _strItemName,
                _gpGPath);
            bars._pfLocation = _pfLocation;
            bars._sfSize = _sfSize;
            bars._fAngle = _fAngle;
            bars._rftFlipType = _rftFlipType;
            bars._foreColor = _foreColor;

            // The arrays are copied element by element so the clone gets arrays of its own, and
            // changing one object's points leaves the other's unchanged.
            bars._pfPathPoints = new PointF[_pfPathPoints.Length];
            for (int i = 0; i < _pfPathPoints.Length; i++)
            {
                bars._pfPathPoints[i] = _pfPathPoints[i];
            }
            bars._btPathTypes = new byte[_btPathTypes.Length];
            for (int i = 0; i < _btPathTypes.Length; i++)
            {
                bars._btPathTypes[i] = _btPathTypes[i];
            }

            return bars;
        }

        /// <summary>
        /// 获取前景色
        /// </summary>
        /// <returns>返回Color结构，代表前景色</returns>
        public override Color GetForeColor()
        {
            return this._foreColor;
        }

        /// <summary>
        /// 比较对象是否相同
        /// </summary>
        public bool MyEquals(GBarbolas bars, GBarbolas bars_b)
        {
            // Two symbols count as equal when both Location and Size match. Colour, angle and path
            // data are not compared.
            if (bars.Location != bars_b.Location || bars.Size != bars_b.Size)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置前景色
        /// </summary>
        /// <param name="c">Color类，前景色</param>
        public override void SetForeColor(Color c)
        {
            _foreColor = c;
        }

        /// <summary>
        /// 获取对象所用的所有颜色
        /// </summary>
        /// <returns>返回对象用到的颜色数组</returns>
        public override Color[] GetColorAll()
        {
            // The array always has exactly one element, because the only colour this symbol
            // reports is its foreground.
            Color[] clrs = new Color[1];
            clrs[0] = _foreColor;
            return clrs;
        }
    }
}
