  /*
   * Uploads converted iris records one at a time to the Sy server and records each reply in the
   * local database. For every RequestData, the body is serialized to JSON, logged with the client
   * secret masked, posted, and the reply deserialized into ReponseData. dealCollData then marks
   * the record given by IrId. The server address comes from app config, and FormLogin.user names
   * who made the update.
   */
  using BrateTro.insertForm.data.dto;
  using BrateTro.irisDb;
  using BrateTro.irisDb.model;
  using BrateTro.irisDb.service;
  using Newtonsoft.Json;
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.IO;
  using System.Net;
  using System.Reflection;
  using System.Text;

  namespace BrateTro.insertForm.service.impl
  {
      public class DataSynchServiceImpl : IDataSynchService
      {
          /// <summary>
          /// Returns 0 when every item goes through, or when the list is empty. Any exception stops
          /// the loop and returns -1, and items already posted stay marked.
          /// </summary>
          public int synchIrisCollData(List<RequestData> requestDatas)
          {
              int ret = 0;
              string SyServerIp = ConfigHelper.GetAppConfig("SyServerIp");
              string SyServerPort = ConfigHelper.GetAppConfig("SyServerPort");
              String url = "http://" + SyServerIp + ":" + SyServerPort + @"/iris/regIris";
              try
              {
                  foreach (var requestData in requestDatas)
                  {
                      String param = buildParam(requestData.RequestDataBody);
                      String secret = requestData.RequestDataBody.client_secret;
                      // The secret is masked in the logged copy only; the posted body still
                      // carries it.
                      String logParam = String.IsNullOrEmpty(secret) ? param : param.Replace(secret, "******");
                      LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, logParam);
                      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                      request.Method = "POST";
                      request.ContentType = "application/json;charset=UTF-8";
                      byte[] payload = System.Text.Encoding.UTF8.GetBytes(param);

                      // Length is the UTF-8 byte count, not the character count, so multi-byte
                      // text is sized right.
                      request.ContentLength = payload.Length;
                      Stream writer = request.GetRequestStream();
                      writer.Write(payload, 0, payload.Length);
                      writer.Close();
                      // A non-success HTTP status makes GetResponse throw WebException, which
                      // lands in the catch.
                      HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                      var reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                      String retStr = reader.ReadToEnd();
                      response.Close();
                      LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, requestData.RequestDataBody.request_id
                          + "上传结果：" + retStr);
                      ReponseData reponseData = JsonConvert.DeserializeObject<ReponseData>(retStr);
                      dealCollData(reponseData, requestData.IrId);
                      LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, requestData.RequestDataBody.request_id + "修改本地数据库成功");

                  }
              }
              catch (Exception e)
              {
                  LogHelper.WriteLog(MethodBase.GetCurrentMethod().DeclaringType, "上传失败：" + e.Message);
                  ret = -1;
              }
              return ret;
          }
          private String buildParam(RequestDataBody requestDataBody)
          {
              String param = "";
              param = JsonConvert.SerializeObject(requestDataBody);
              return param;
          }
          private void dealCollData(ReponseData reponseData,long irid)
          {
              IIrisDataCollService collService = (IIrisDataCollService)DbService.getEntity("IIrisDataCollService");
              // "1000" writes state "1" and any other status writes "3"; both pass the server's
              // xxms, so a reply without result throws here.
              if (reponseData.status_code == "1000")
              {
                  collService.UpdateColldata(irid, "1", FormLogin.user.Name,reponseData.result.xxms);
              }
              else
              {
                  collService.UpdateColldata(irid, "3", FormLogin.user.Name,reponseData.result.xxms);
              }
          }
      }
  }
