  /*
   * Shapes the upload endpoint's JSON reply; Json.NET fills the lowercase public properties from
   * matching keys, and result holds the nested object.
   */
  namespace BrateTro.insertForm.data.dto
  {
      /// <summary>
      /// DataSynchServiceImpl writes xxms to the local record whatever the status.
      /// </summary>
      public class ReponseResult
      {
          private string CJJG;

          public string cjjg
          {
              get { return CJJG; }
              set { CJJG = value; }
          }

          private string XXMS;

          public string xxms
          {
              get { return XXMS; }
              set { XXMS = value; }
          }
      }
      public class ReponseData
      {
          /// <summary>
          /// "1000" is the only value treated as success; any other value, or none, marks the
          /// record as failed.
          /// </summary>
          private string STATUS_CODE;

          public string status_code
          {
              get { return STATUS_CODE; }
              set { STATUS_CODE = value; }
          }

          private string ELAPSED_TIME;

          public string elapsed_time
          {
              get { return ELAPSED_TIME; }
              set { ELAPSED_TIME = value; }
          }

          private string MESSAGE;

          public string message
          {
              get { return MESSAGE; }
              set { MESSAGE = value; }
          }
          private string VERSION;

          public string version
          {
              get { return VERSION; }
              set { VERSION = value; }
          }

          private string REQUEST_ID;

          public string request_id
          {
              get { return REQUEST_ID; }
              set { REQUEST_ID = value; }
          }
          /// <summary>
          /// Null when the reply lacks a result key; reading xxms then throws and ends the upload
          /// loop.
          /// </summary>
          private ReponseResult RESULT;

          public ReponseResult result
          {
              get { return RESULT; }
              set { RESULT = value; }
          }
      }
  }
