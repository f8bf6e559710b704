  /*
   * Holds the flat payload of one iris upload, filled by ConvertTool and serialized by
   * DataSynchServiceImpl. Json.NET writes only public properties, so the JSON keys are the
   * lowercase property names and the uppercase private fields never appear. A property left unset
   * goes out as null. Every value is a string, so numbers and codes travel as text.
   */
  namespace BrateTro.insertForm.data.dto
  {
      public class RequestDataBody
      {
          /// <summary>
          /// Set from the SyRequestId config key.
          /// </summary>
          private string CLIENT_ID;

          public string client_id
          {
              get { return CLIENT_ID; }
              set { CLIENT_ID = value; }
          }
          /// <summary>
          /// Set from SyRequestKey; the upload masks every occurrence of this value with asterisks
          /// in the JSON it logs, but sends it unmasked.
          /// </summary>
          private string CLIENT_SECRET;

          public string client_secret
          {
              get { return CLIENT_SECRET; }
              set { CLIENT_SECRET = value; }
          }
          /// <summary>
          /// Set from GaRequestVersion rather than a Sy key.
          /// </summary>
          private string VERSION;

          public string version
          {
              get { return VERSION; }
              set { VERSION = value; }
          }

          /// <summary>
          /// Built from department, firm, collection date, device suffix and time, and also tags
          /// the upload's log lines.
          /// </summary>
          private string REQUEST_ID;

          public string request_id
          {
              get { return REQUEST_ID; }
              set { REQUEST_ID = value; }
          }
          /// <summary>
          /// Conversion time as yyyyMMddHHmmss, not the collection time.
          /// </summary>
          private string YWFSSJ;

          public string ywfssj
          {
              get { return YWFSSJ; }
              set { YWFSSJ = value; }
          }
          /// <summary>
          /// The logged-in user's number, the same value later put in cjr_gmsfhm.
          /// </summary>
          private string USER_ID;

          public string user_id
          {
              get { return USER_ID; }
              set { USER_ID = value; }
          }
          /// <summary>
          /// user_dept and user_deptname come from the DeptCode and DeptName config keys.
          /// </summary>
          private string USER_DEPT;

          public string user_dept
          {
              get { return USER_DEPT; }
              set { USER_DEPT = value; }
          }
          private string USER_DEPTNAME;

          public string user_deptname
          {
              get { return USER_DEPTNAME; }
              set { USER_DEPTNAME = value; }
          }
          /// <summary>
          /// ConvertTool sets this to a fixed literal.
          /// </summary>
          private string SBCSDM;
          public string sbcsdm
          {
              get { return SBCSDM; }
              set { SBCSDM = value; }
          }
          private string HMCJSBXHDM;
          public string hmcjsbxhdm
          {
              get { return HMCJSBXHDM; }
              set { HMCJSBXHDM = value; }
          }
          /// <summary>
          /// A fixed prefix followed by the record's dev_code.
          /// </summary>
          private string SBBH;
          public string sbbh
          {
              get { return SBBH; }
              set { SBBH = value; }
          }
          private string CJCD;
          public string cjcd
          {
              get { return CJCD; }
              set { CJCD = value; }
          }
          /// <summary>
          /// Taken from the DeptAddr config key, not from the record.
          /// </summary>
          private string DZMC;
          public string dzmc
          {
              get { return DZMC; }
              set { DZMC = value; }
          }
          /// <summary>
          /// Copied from st_x; wd below comes from st_y.
          /// </summary>
          private string JD;
          public string jd
          {
              get { return JD; }
              set { JD = value; }
          }
          private string WD;
          public string wd
          {
              get { return WD; }
              set { WD = value; }
          }
          private string CJBH;
          public string cjbh
          {
              get { return CJBH; }
              set { CJBH = value; }
          }
          private string CJR_XM;
          public string cjr_xm
          {
              get { return CJR_XM; }
              set { CJR_XM = value; }
          }
          private string CJR_GMSFHM;
          public string cjr_gmsfhm
          {
              get { return CJR_GMSFHM; }
              set { CJR_GMSFHM = value; }
          }
          /// <summary>
          /// Left-padded with zeros to three characters.
          /// </summary>
          private string BCJR_RYLB;
          public string bcjr_rylb
          {
              get { return BCJR_RYLB; }
              set { BCJR_RYLB = value; }
          }
          private string ZJBZ;
          public string zjbz
          {
              get { return ZJBZ; }
              set { ZJBZ = value; }
          }
          private string LRBZ;
          public string lrbz
          {
              get { return LRBZ; }
              set { LRBZ = value; }
          }
          private string QZCJBZ;
          public string qzcjbz
          {
              get { return QZCJBZ; }
              set { QZCJBZ = value; }
          }
          /// <summary>
          /// Padded to two characters; bcjr_mz is padded to two and bcjr_gj to three the same way.
          /// </summary>
          private string BCJR_ZJLXDM;
          public string bcjr_zjlxdm
          {
              get { return BCJR_ZJLXDM; }
              set { BCJR_ZJLXDM = value; }
          }
          private string BCJR_ZJHM;
          public string bcjr_zjhm
          {
              get { return BCJR_ZJHM; }
              set { BCJR_ZJHM = value; }
          }
          private string BCJR_XM;
          public string bcjr_xm
          {
              get { return BCJR_XM; }
              set { BCJR_XM = value; }
          }
          private string BCJR_XB;
          public string bcjr_xb
          {
              get { return BCJR_XB; }
              set { BCJR_XB = value; }
          }
          private string BCJR_MZ;
          public string bcjr_mz
          {
              get { return BCJR_MZ; }
              set { BCJR_MZ = value; }
          }
          private string BCJR_GJ;
          public string bcjr_gj
          {
              get { return BCJR_GJ; }
              set { BCJR_GJ = value; }
          }
          /// <summary>
          /// Holds only the birthday's year.
          /// </summary>
          private string BCJR_CSRQ;
          public string bcjr_csrq
          {
              get { return BCJR_CSRQ; }
              set { BCJR_CSRQ = value; }
          }
          private string BCJR_ZJQFJG;
          public string bcjr_zjqfjg
          {
              get { return BCJR_ZJQFJG; }
              set { BCJR_ZJQFJG = value; }
          }
          private string BCJR_ZJYXQX;
          public string bcjr_zjyxqx
          {
              get { return BCJR_ZJYXQX; }
              set { BCJR_ZJYXQX = value; }
          }
          private string BCJR_HJDZ;
          public string bcjr_hjdz
          {
              get { return BCJR_HJDZ; }
              set { BCJR_HJDZ = value; }
          }
          private string BCJR_JZDZ;
          public string bcjr_jzdz
          {
              get { return BCJR_JZDZ; }
              set { BCJR_JZDZ = value; }
          }
          private string BCJR_SJHM1;
          public string bcjr_sjhm1
          {
              get { return BCJR_SJHM1; }
              set { BCJR_SJHM1 = value; }
          }
          private string BCJR_SJHM2;
          public string bcjr_sjhm2
          {
              get { return BCJR_SJHM2; }
              set { BCJR_SJHM2 = value; }
          }
          /// <summary>
          /// Copied from photo_data unchanged, unlike the two iris images, which lose their
          /// data-URI header.
          /// </summary>
          private string ZJZP;
          public string zjzp
          {
              get { return ZJZP; }
              set { ZJZP = value; }
          }
          /// <summary>
          /// Copied from coll_type, whose value decides which of the next two properties is filled.
          /// </summary>
          private string ZYYCJDM;
          public string zyycjdm
          {
              get { return ZYYCJDM; }
              set { ZYYCJDM = value; }
          }
          /// <summary>
          /// Set only when coll_type is "1" (def_reason) or "3" ("0"); otherwise null.
          /// </summary>
          private string ZYQSQKDM;
          public string zyqsqkdm
          {
              get { return ZYQSQKDM; }
              set { ZYQSQKDM = value; }
          }
          /// <summary>
          /// Set only when coll_type is "2" (def_reason) or "3" ("0"); otherwise null.
          /// </summary>
          private string YYQSQKDM;
          public string yyqsqkdm
          {
              get { return YYQSQKDM; }
              set { YYQSQKDM = value; }
          }
          /// <summary>
          /// Base64 text with the "data:image/bmp;base64," prefix removed; hmzp_yy holds the other
          /// image the same way.
          /// </summary>
          private string HMZP_ZY;
          public string hmzp_zy
          {
              get { return HMZP_ZY; }
              set { HMZP_ZY = value; }
          }
          private string HMZP_YY;
          public string hmzp_yy
          {
              get { return HMZP_YY; }
              set { HMZP_YY = value; }
          }
          private string CJTPHS;
          public string cjtphs
          {
              get { return CJTPHS; }
              set { CJTPHS = value; }
          }
          /// <summary>
          /// Score times ten, cut at the last dot; yy_xxzlpf applies the same rule to q_r.
          /// </summary>
          private string ZY_XXZLPF;
          public string zy_xxzlpf
          {
              get { return ZY_XXZLPF; }
              set { ZY_XXZLPF = value; }
          }
          private string YY_XXZLPF;
          public string yy_xxzlpf
          {
              get { return YY_XXZLPF; }
              set { YY_XXZLPF = value; }
          }
          private string CJBZ;
          public string cjbz
          {
              get { return CJBZ; }
              set { CJBZ = value; }
          }
      }
  }
