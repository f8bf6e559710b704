  /*
   * Holds the department name, code, address and index, each read from app config when the object
   * is built.
   */
  using System;

  namespace BrateTro.insertForm.data.dto
  {
      public class Dept
      {

           String deptName = "";

           String deptCode = "";
           String deptAddr = "";
           String deptIndex = "";

           /// <summary>
           /// Values are copied once here, so later config changes are not seen by an existing
           /// instance; the setters can overwrite any of them.
           /// </summary>
           public Dept()
           {
              
               DeptName = ConfigHelper.GetAppConfig("DeptName");
               DeptCode = ConfigHelper.GetAppConfig("DeptCode");
               DeptAddr = ConfigHelper.GetAppConfig("DeptAddr");
               DeptIndex = ConfigHelper.GetAppConfig("DeptIndex");
           }

           public string DeptName
           {
               get { return deptName; }
               set { deptName = value; }
           }

           public string DeptCode
           {
               get { return deptCode; }
               set { deptCode = value; }
           }

           public string DeptAddr
           {
               get { return deptAddr; }
               set { deptAddr = value; }
           }

           public string DeptIndex
           {
               get { return deptIndex; }
               set { deptIndex = value; }
           }
      }
  }
