  /*
   * Turns one stored iris collection record into the request that the upload service posts as
   * JSON. GetRequestDataBy loads the view row by id and passes it to getRequestDataByIrisCollView.
   * That method copies record fields, app config values and the logged-in user into a
   * RequestDataBody, padding codes, stripping image headers and trimming scores on the way. The id
   * is kept beside the body so the upload can later mark the same local record. FormLogin.user
   * must be set before any call.
   */
  using BrateTro.insertForm.data.dto;
  using BrateTro.irisDb;
  using BrateTro.irisDb.model;
  using BrateTro.irisDb.service;
  using System;

  namespace BrateTro.insertForm.data.dataConvert
  {
      public class ConvertTool
      {
          /// <summary>
          /// Resolves the view service by name from DbService and casts it; if the lookup yields
          /// null, the conversion throws NullReferenceException on its first field read.
          /// </summary>
          public static RequestData GetRequestDataBy(long irId)
          {
              IIrisCollViewService irisCollViewService = (IIrisCollViewService)DbService.getEntity("IIrisCollViewService");
              RequestData requestData = new RequestData();
              IrisCollView irisCollView = irisCollViewService.GetIrisCollViewByIrid(irId);
              requestData = getRequestDataByIrisCollView(irisCollView);
              return requestData;

          }

          /// <summary>
          /// Every string that gets PadLeft or Replace below must be non-null, or the call throws.
          /// </summary>
          private static RequestData getRequestDataByIrisCollView(IrisCollView irisCollView)
          {
              RequestData requestData = new RequestData();
              requestData.IrId = irisCollView.ir_id;
              RequestDataBody requestDataBody = new RequestDataBody();
              // client_id and client_secret come from the Sy keys but version from
              // GaRequestVersion, so all three keys must exist in app config.
              requestDataBody.client_id = ConfigHelper.GetAppConfig("SyRequestId");
              requestDataBody.client_secret = ConfigHelper.GetAppConfig("SyRequestKey");
              requestDataBody.version = ConfigHelper.GetAppConfig("GaRequestVersion");
              // request_id depends on the record's collection time while ywfssj is the moment of
              // conversion, so converting one record twice gives the same request_id but a new
              // ywfssj.
              requestDataBody.request_id = buildRequestId(irisCollView);
              requestDataBody.ywfssj = buildYwsj();

              User user = FormLogin.user;
              requestDataBody.user_id = user.UserNumber;
              requestDataBody.user_dept = ConfigHelper.GetAppConfig("DeptCode");
              requestDataBody.user_deptname = ConfigHelper.GetAppConfig("DeptName");
              requestDataBody.cjr_gmsfhm = user.UserNumber;
              requestDataBody.sbcsdm = "121000004000132143";
              requestDataBody.hmcjsbxhdm = irisCollView.dev_type;
              requestDataBody.sbbh = "BIRIS65M_"+ irisCollView.dev_code;
              requestDataBody.cjcd = irisCollView.coll_place;
              requestDataBody.dzmc = ConfigHelper.GetAppConfig("DeptAddr");
              requestDataBody.jd = irisCollView.st_x;
              requestDataBody.wd = irisCollView.st_y;
              requestDataBody.cjbh = irisCollView.coll_num;
              requestDataBody.cjr_xm = irisCollView.coll_name;
              // PadLeft only widens: "5" becomes "005", and a value of three or more characters
              // passes unchanged.
              requestDataBody.bcjr_rylb = irisCollView.coll_reason.PadLeft(3, '0');
              requestDataBody.zjbz = irisCollView.is_cer;
              requestDataBody.lrbz = irisCollView.coll_way;
              requestDataBody.qzcjbz = irisCollView.flg_force;
              requestDataBody.bcjr_zjlxdm = irisCollView.card_type.PadLeft(2, '0');
              requestDataBody.bcjr_zjhm = irisCollView.id_card_no;
              requestDataBody.bcjr_xm = irisCollView.name;
              requestDataBody.bcjr_xb = irisCollView.sex;
              requestDataBody.bcjr_mz = irisCollView.nation.PadLeft(2, '0');
              requestDataBody.bcjr_gj = irisCollView.column_1.PadLeft(3, '0');
              // Only the year is sent; month and day are dropped.
              requestDataBody.bcjr_csrq = irisCollView.birthday.Year.ToString();
              requestDataBody.bcjr_zjqfjg = irisCollView.column_2;
              requestDataBody.bcjr_zjyxqx = irisCollView.column_6;
              requestDataBody.bcjr_hjdz = irisCollView.column_3;
              requestDataBody.bcjr_jzdz = irisCollView.column_4;
              requestDataBody.bcjr_sjhm1 = irisCollView.tel1;
              requestDataBody.bcjr_sjhm2 = irisCollView.tel2;
              requestDataBody.zjzp = irisCollView.photo_data;
              requestDataBody.zyycjdm = irisCollView.coll_type;
              // "1" fills zyqsqkdm, "2" fills yyqsqkdm, "3" sets both to "0", and any other value
              // leaves both null, which serializes as JSON null.
              if (irisCollView.coll_type == "1")
                  requestDataBody.zyqsqkdm = irisCollView.def_reason;
              else if (irisCollView.coll_type == "2")
                  requestDataBody.yyqsqkdm = irisCollView.def_reason;
              else if (irisCollView.coll_type == "3")
              {
                  requestDataBody.zyqsqkdm = "0";
                  requestDataBody.yyqsqkdm = "0";
              }

              // Strips the BMP data-URI header so only base64 text is sent; a string without that
              // header passes unchanged.
              requestDataBody.hmzp_zy = irisCollView.image_l1_data.Replace("data:image/bmp;base64,","");
              requestDataBody.hmzp_yy = irisCollView.image_r1_data.Replace("data:image/bmp;base64,", "");
              requestDataBody.cjtphs = irisCollView.coll_spend;
              // A tenfold score printed as "87.5" becomes "87"; "90" stays "90".
              requestDataBody.zy_xxzlpf = pfStr((irisCollView.q_l * 10).ToString());
              requestDataBody.yy_xxzlpf = pfStr((irisCollView.q_r * 10).ToString());
              requestDataBody.cjbz = irisCollView.reason_coll_desc;

              requestData.RequestDataBody = requestDataBody;
              return requestData;
          }

          /// <summary>
          /// Cuts everything from the last "." onward without rounding; a string with no dot is
          /// returned as is.
          /// </summary>
          private static string pfStr(string pf)
          {
              String ret = "";
              int indexLast = pf.LastIndexOf(".");
              ret = indexLast < 0 ? pf : pf.Substring(0,indexLast);
              return ret;
          }

          /// <summary>
          /// Yields HMCJ-DeptCode-dev_firm-yyyyMMdd-XXHHmmss, where XX is the last two characters
          /// of dev_code; dev_code "DEV07" collected at 14:30:05 ends in "07143005". A dev_code
          /// shorter than two characters makes Substring throw ArgumentOutOfRangeException.
          /// </summary>
          private static String buildRequestId(IrisCollView irisCollView)
          {
              String ret = @"HMCJ-";
              String DeptCode = ConfigHelper.GetAppConfig("DeptCode");
              String dev_firm = irisCollView.dev_firm;
              String currentDate = irisCollView.coll_time.ToString("yyyyMMdd");
              int devCodeLength = irisCollView.dev_code.Length;
              String regDevCode = irisCollView.dev_code.Substring(devCodeLength - 2, 2)+ irisCollView.coll_time.ToString("HHmmss");
              ret = ret + DeptCode + "-" + dev_firm + "-" + currentDate + "-" + regDevCode;
              return ret;
          }

          private static String buildYwsj()
          {
              String ret = DateTime.Now.ToString("yyyyMMddHHmmss");
              return ret;
          }
      }
  }
