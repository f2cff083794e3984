/*
 * Yields each city of a ChinaWindData as its province index, city index, province name and city
 * name. Provinces are walked up to both ProvinceCount and the length of Data. Null data, a null
 * Data array or an empty one yields nothing.
 */
using System.Collections.Generic;

namespace obsaNex
{
    public partial class ChinaWindData
    {
        /// <summary>
        /// 全国城市的迭代访问器。
        /// 使用示例：foreach (var city in ChinaWindData.CitiesEnumerator(data)) { ... }
        /// </summary>
        public static IEnumerable<(int ProvinceIndex, int CityIndex, string ProvinceName, string CityName)> CitiesEnumerator(ChinaWindData data)
        {
            // 健壮性检查
            if (data == null || data.Data == null || data.Data.Length == 0)
                yield break;

            // 遍历省份（ProvinceCount 是数组长度）
            for (int p = 0; p < data.ProvinceCount && p < data.Data.Length; p++)
            {
                // A null province row is skipped, so its cities are never yielded.
                if (data.Data[p] == null) continue; // 防空
                // The city count comes from the Data row, while the names come from
                // ProvinceNames[p], which holds the province name at 0 and city c at c + 1.
                int cityCount = data.Data[p].Length;

                // 遍历该省下的城市
                for (int c = 0; c < cityCount; c++)
                {
                    // yield return 会把每一次迭代的坐标与元数据暴露给调用者
                    yield return (p, c, data.ProvinceNames[p][0], data.ProvinceNames[p][c + 1]);
                }
            }
        }
    }
}
