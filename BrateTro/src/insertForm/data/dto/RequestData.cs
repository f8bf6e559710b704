  /*
   * Pairs an upload body with the local record id that DataSynchServiceImpl updates once the
   * server replies.
   */
  namespace BrateTro.insertForm.data.dto
  {
      public class RequestData
      {
          private long irId;

          public long IrId
          {
              get { return irId; }
              set { irId = value; }
          }
          private RequestDataBody requestDataBody;

          public RequestDataBody RequestDataBody
          {
              get { return requestDataBody; }
              set { requestDataBody = value; }
          }
      }
  }
