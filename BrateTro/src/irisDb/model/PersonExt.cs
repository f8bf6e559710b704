/*
 * Holds one auxiliary person record as plain get/set properties, each passing a private field
 * through unchanged with no checks or conversion. targetId and id are longs; every other column is
 * a string, so numeric-looking values such as the group id in COLUMN_4 or the age in COLUMN_5 stay
 * text for callers to parse.
 */
using System;

namespace BrateTro.irisDb.model
{
    /// <summary>
    /// 人员信息辅表
    /// </summary>
    public class PersonExt
    {
        /// <summary>
        /// 人员信息基本ID
        /// </summary>
        private long ID;
        /// <summary>
        /// 人员信息ID
        /// </summary>
        private long TARGET_ID;
        /// <summary>
        /// 是否为精卫的0 不是在键卫系统中经济卫对象 1 是键卫系统中经济卫对象
        /// </summary>
        private String COLUMN_1;
        /// <summary>
        /// TARGET_PHONE手机号码 保存手机号码
        /// </summary>
        private String COLUMN_2;
        /// <summary>
        /// 保存地址
        /// </summary>
        private String COLUMN_3;
        /// <summary>
        /// 保存体检人的体检分组id
        /// </summary>
        private String COLUMN_4;

        /// <summary>
        /// 保存体检人的年龄
        /// </summary>
        private String COLUMN_5;
        /// <summary>
        /// 仪器上传
        /// </summary>
        private String COLUMN_6;
        /// <summary>
        /// 保存体检人的合作单位
        /// </summary>
        private String COLUMN_7;

        /// <summary>
        /// Like every column, it returns null until it is set.
        /// </summary>
        public String column7
        {
            get { return COLUMN_7; }
            set { COLUMN_7 = value; }
        }


        /// <summary>
        /// A new instance has targetId 0, since long fields default to zero, so an unset link reads
        /// the same as an explicit 0.
        /// </summary>
        public long targetId
        {
            get { return TARGET_ID; }
            set { TARGET_ID = value; }
        }

        public String column2
        {
            get { return COLUMN_2; }
            set { COLUMN_2 = value; }
        }

        public String column3
        {
            get { return COLUMN_3; }
            set { COLUMN_3 = value; }
        }

        public String column4
        {
            get { return COLUMN_4; }
            set { COLUMN_4 = value; }
        }

        /// <summary>
        /// Age is text: a caller reading "35" must parse it and handle null or non-numeric values
        /// itself.
        /// </summary>
        public String column5
        {
            get { return COLUMN_5; }
            set { COLUMN_5 = value; }
        }

        public String column6
        {
            get { return COLUMN_6; }
            set { COLUMN_6 = value; }
        }

        public String column1
        {
            get { return COLUMN_1; }
            set { COLUMN_1 = value; }
        }

        /// <summary>
        /// 获取或者设置人员信息基本ID
        /// </summary>
        public long id
        {
            // On a new instance this is 0.
            get { return ID; }
            set { ID = value; }
        }
    }
}
