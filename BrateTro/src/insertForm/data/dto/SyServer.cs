  /*
   * Collects server address, port, client id, key and version settings for two endpoint groups, Sy
   * and Ga, each read from the app config key of the same name when the object is built.
   */
  using System;

  namespace BrateTro.insertForm.data.dto
  {
      public class SyServer
      {
          String syServerIp = "";
          String syServerPort = "";
          String syRequestId = "";
          String syRequestKey = "";
          String gaServerIp = "";
          String gaServerPort = "";
          String gaRequestId = "";
          String gaRequestKey = "";
          String gaRequestVersion = "";

          /// <summary>
          /// Reads all nine keys once, so later config changes are not seen by an existing
          /// instance; the setters can replace any value afterwards.
          /// </summary>
          public SyServer()
          {
              SyServerIp = ConfigHelper.GetAppConfig("SyServerIp");
              SyServerPort = ConfigHelper.GetAppConfig("SyServerPort");
              // ConvertTool places these same two keys in client_id and client_secret of each
              // upload body.
              SyRequestId = ConfigHelper.GetAppConfig("SyRequestId");
              SyRequestKey = ConfigHelper.GetAppConfig("SyRequestKey");
              GaServerIp = ConfigHelper.GetAppConfig("GaServerIp");
              GaServerPort = ConfigHelper.GetAppConfig("GaServerPort");
              GaRequestId = ConfigHelper.GetAppConfig("GaRequestId");
              GaRequestKey = ConfigHelper.GetAppConfig("GaRequestKey");
              // ConvertTool uses this key for the body's version field, alongside the Sy
              // credentials.
              GaRequestVersion = ConfigHelper.GetAppConfig("GaRequestVersion");
          }
          public string SyServerIp
          {
              get { return syServerIp; }
              set { syServerIp = value; }
          }

          public string SyServerPort
          {
              get { return syServerPort; }
              set { syServerPort = value; }
          }

          public string SyRequestId
          {
              get { return syRequestId; }
              set { syRequestId = value; }
          }

          public string SyRequestKey
          {
              get { return syRequestKey; }
              set { syRequestKey = value; }
          }

          public string GaServerIp
          {
              get { return gaServerIp; }
              set { gaServerIp = value; }
          }

          public string GaServerPort
          {
              get { return gaServerPort; }
              set { gaServerPort = value; }
          }

          public string GaRequestId
          {
              get { return gaRequestId; }
              set { gaRequestId = value; }
          }

          public string GaRequestKey
          {
              get { return gaRequestKey; }
              set { gaRequestKey = value; }
          }

          public string GaRequestVersion
          {
              get { return gaRequestVersion; }
              set { gaRequestVersion = value; }
          }
      }
  }
