using System;

namespace BrateTro.irisDb.model
{
    /// <summary>
    /// 人员信息基本表
    /// </summary>
    public class Person
    {
        /// <summary>
        /// 人员信息基本ID
        /// </summary>
        private long ID;
        /// <summary>
        /// 删除标记 0表示可用 9表示已删除
        /// </summary>
        private String DELFLAG;
        /// <summary>
        /// 创建日期
        /// </summary>
        private DateTime CREATETIME;
        /// <summary>
        /// 姓名
        /// </summary>
        private String NAME;
        /// <summary>
        /// 性别
        /// </summary>
        private String SEX;
        /// <summary>
        /// 身份证号码
        /// </summary>
        private String ID_CARD_NO;
        /// <summary>
        /// 备注
        /// </summary>
        private String REMARKS;

        /// <summary>
        /// 民族
        /// </summary>
         private String NATION;

        /// <summary>
        /// 出生年月日
        /// </summary>
         private DateTime BIRTHDAY;

        /// <summary>
        /// 证件类型 体检对象对应证件类型
        /// </summary>
         private String CARD_TYPE;
        /// <summary>
        /// 获取或者设置人员信息基本ID
        /// </summary>
        public long id
        {
            get { return ID; }
            set { ID = value; }
        }

        /// <summary>
        /// 获取或者设置删除标记 0表示可用 9表示已删除
        /// </summary>
        public String delflag
        {
            // The setter stores any string; nothing here limits it to 0 or 9, and an unset flag is
            // null.
            get { return DELFLAG; }
            set { DELFLAG = value; }
        }

        /// <summary>
        /// 获取或者设置创建日期
        /// </summary>
        public DateTime createtime
        {
            // DateTime is a value type, so an unset creation date reads as DateTime.MinValue
            // rather than null.
            get { return CREATETIME; }
            set { CREATETIME = value; }
        }

        /// <summary>
        /// 获取或者设置姓名
        /// </summary>
        public String name
        {
            get { return NAME; }
            set { NAME = value; }
        }

        /// <summary>
        /// 获取或者设置性别
        /// </summary>
        public String sex
        {
            get { return SEX; }
            set { SEX = value; }
        }

        /// <summary>
        /// 获取或者设置身份证号码
        /// </summary>
        public String idCardNo
        {
            // Kept as a string with no format or length check, so the number is stored exactly as
            // given.
            get { return ID_CARD_NO; }
            set { ID_CARD_NO = value; }
        }

        /// <summary>
        /// 获取或者设置备注
        /// </summary>
        public String remarks
        {
            get { return REMARKS; }
            set { REMARKS = value; }
        }

        public String nation
        {
            get { return NATION; }
            set { NATION = value; }
        }

        public DateTime birthday
        {
            // An unset birthday also reads as DateTime.MinValue, and callers cannot tell it apart
            // from a real value of that date.
            get { return BIRTHDAY; }
            set { BIRTHDAY = value; }
        }


        public String cardType
        {
            get { return CARD_TYPE; }
            set { CARD_TYPE = value; }
        }
    }
}
