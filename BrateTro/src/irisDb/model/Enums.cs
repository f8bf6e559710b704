/*
 * Declares integer-backed code lists for document type, country, ethnic group, collection reason,
 * collection place, collection type and missing-iris reason. Where a list is shown in a drop-down,
 * the number stored is the member's underlying value.
 */
namespace BrateTro.irisDb.model
{
    // 下拉框列出枚举成员，库中保存成员的值（SelectedItem.GetHashCode()）

    /// <summary>
    /// 证件类型
    /// </summary>
    public enum cardType
    {
        身份证 = 1,
        临时居民身份证 = 2,
        无证件 = 999
    }

    /// <summary>
    /// 国家
    /// </summary>
    public enum country
    {
        中国 = 156
    }

    /// <summary>
    /// 民族，GB 3304 代码
    /// </summary>
    public enum nation
    {
        /// <summary>
        /// Values run 1 to 56 and then jump to 97 and 98. Casting any number from 57 to 96 gives a
        /// nation value that has no name.
        /// </summary>
        汉族 = 1, 蒙古族 = 2, 回族 = 3, 藏族 = 4, 维吾尔族 = 5, 苗族 = 6, 彝族 = 7, 壮族 = 8,
        布依族 = 9, 朝鲜族 = 10, 满族 = 11, 侗族 = 12, 瑶族 = 13, 白族 = 14, 土家族 = 15,
        哈尼族 = 16, 哈萨克族 = 17, 傣族 = 18, 黎族 = 19, 傈僳族 = 20, 佤族 = 21, 畲族 = 22,
        高山族 = 23, 拉祜族 = 24, 水族 = 25, 东乡族 = 26, 纳西族 = 27, 景颇族 = 28,
        柯尔克孜族 = 29, 土族 = 30, 达斡尔族 = 31, 仫佬族 = 32, 羌族 = 33, 布朗族 = 34,
        撒拉族 = 35, 毛南族 = 36, 仡佬族 = 37, 锡伯族 = 38, 阿昌族 = 39, 普米族 = 40,
        塔吉克族 = 41, 怒族 = 42, 乌孜别克族 = 43, 俄罗斯族 = 44, 鄂温克族 = 45, 德昂族 = 46,
        保安族 = 47, 裕固族 = 48, 京族 = 49, 塔塔尔族 = 50, 独龙族 = 51, 鄂伦春族 = 52,
        赫哲族 = 53, 门巴族 = 54, 珞巴族 = 55, 基诺族 = 56, 其他 = 97, 外国血统中国籍人士 = 98
    }

    /// <summary>
    /// 采集原因
    /// </summary>
    public enum collReason
    {
        普通人员 = 1
    }

    /// <summary>
    /// 采集地点
    /// </summary>
    public enum collPlace
    {
        标采室 = 1
    }

    /// <summary>
    /// 采集类型：右眼 1，左眼 2，双眼 3
    /// </summary>
    public enum collType
    {
        右眼 = 1,
        左眼 = 2,
        /// <summary>
        /// 3 equals 1|2 numerically, but the enum has no Flags attribute; 3 formats as 双眼 because
        /// it is defined.
        /// </summary>
        双眼 = 3
    }

    /// <summary>
    /// 虹膜缺失原因
    /// </summary>
    public enum defReason
    {
        /// <summary>
        /// 0 is the default of any enum, so a defReason that is never set reads as 正常.
        /// </summary>
        正常 = 0,
        残缺 = 1
    }
}
