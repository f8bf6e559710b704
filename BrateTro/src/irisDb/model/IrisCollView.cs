/*
 * Holds one flat row of the collection-record view, combining person details, phone numbers,
 * collection details, device details and two image strings. Most coded values are strings here,
 * not the enum types of the same names in Enums.cs.
 */
using System;

namespace BrateTro.irisDb.model
{
    /// <summary>
    /// 采集记录视图 iris_coll_view，属性名与视图列名一致
    /// </summary>
    public class IrisCollView
    {
        /// <summary>
        /// Long like IrisDataColl.irId and like the irid argument of GetIrisCollViewByIrid.
        /// </summary>
        public long ir_id { get; set; }
        public String name { get; set; }
        public String sex { get; set; }
        public String card_type { get; set; }
        public String id_card_no { get; set; }
        public String nation { get; set; }
        /// <summary>
        /// Not nullable, so a row with no birthday must still hold a value; unset, it is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime birthday { get; set; }
        public String column_1 { get; set; }
        public String column_2 { get; set; }
        public String column_3 { get; set; }
        public String column_4 { get; set; }
        public String column_6 { get; set; }
        public String photo_data { get; set; }
        public String tel1 { get; set; }
        public String tel2 { get; set; }
        public String coll_name { get; set; }
        /// <summary>
        /// Decimal, like qL and qR in IrisDataColl.
        /// </summary>
        public decimal q_l { get; set; }
        public decimal q_r { get; set; }
        public String reason_coll_desc { get; set; }
        /// <summary>
        /// These four are strings, while Enums.cs defines collType, collReason, defReason and
        /// collPlace as integer enums; converting between the two forms is left to the code using
        /// them.
        /// </summary>
        public String coll_type { get; set; }
        public String coll_reason { get; set; }
        public String def_reason { get; set; }
        public String flg_force { get; set; }
        public String coll_place { get; set; }
        public String coll_way { get; set; }
        public String is_cer { get; set; }
        /// <summary>
        /// Not nullable, unlike focusEndDate in IrisDataColl.
        /// </summary>
        public DateTime coll_time { get; set; }
        public String st_x { get; set; }
        public String st_y { get; set; }
        public String dev_type { get; set; }
        public String dev_code { get; set; }
        public String dev_firm { get; set; }
        public String coll_num { get; set; }
        public String coll_spend { get; set; }
        /// <summary>
        /// Images travel as strings in this model, not as byte arrays.
        /// </summary>
        public String image_l1_data { get; set; }
        public String image_r1_data { get; set; }
    }
}
