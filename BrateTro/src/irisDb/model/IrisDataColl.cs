/*
 * Holds one collection record: its link to a person, phone numbers, who collected it, quality
 * scores, reason and type codes, several flags, place and time, and device details. Flags and
 * codes are strings, and the only nullable date is focusEndDate.
 */
using System;

namespace BrateTro.irisDb.model
{
    /// <summary>
    /// 虹膜数据采集表 iris_data_coll
    /// </summary>
    public class IrisDataColl
    {
        /// <summary>
        /// Long key, the same type that IIrisDataCollService.UpdateColldata and
        /// IIrisCollViewService.GetIrisCollViewByIrid take as irid.
        /// </summary>
        public long irId { get; set; }
        /// <summary>
        /// 人员信息基本ID (sys_person.ID)
        /// </summary>
        public long sId { get; set; }
        public String tel1 { get; set; }
        public String tel2 { get; set; }
        public String flgCer { get; set; }
        public String collName { get; set; }
        public String collId { get; set; }
        /// <summary>
        /// 左眼质量评分
        /// </summary>
        public decimal qL { get; set; }
        /// <summary>
        /// 右眼质量评分
        /// </summary>
        public decimal qR { get; set; }
        public String reasonCollDesc { get; set; }
        public String collType { get; set; }
        public String collReason { get; set; }
        public String defReason { get; set; }
        public String flgForce { get; set; }
        /// <summary>
        /// All the flg fields are strings, not booleans, so their values are compared as text.
        /// </summary>
        public String flgSync { get; set; }
        public String flgUpload { get; set; }
        public String flgFocus { get; set; }
        /// <summary>
        /// Nullable, so a record can leave this date unset; collTime below must always hold a
        /// value.
        /// </summary>
        public DateTime? focusEndDate { get; set; }
        public String focusRemarks { get; set; }
        public String collPlace { get; set; }
        public String flgWo { get; set; }
        public String collWay { get; set; }
        public String isCer { get; set; }
        public DateTime collTime { get; set; }
        public String stName { get; set; }
        public String stType { get; set; }
        public String devType { get; set; }
        public String devCode { get; set; }
        public String devFirm { get; set; }
        /// <summary>
        /// A string, the same type that IUserIrisService.getCollNum returns.
        /// </summary>
        public String collNum { get; set; }
        public String collSpend { get; set; }
        public String flgForcePerson { get; set; }
    }
}
