/*
 * Decides from the command-line arguments how a launch of the application proceeds. A first
 * argument of /debugging turns on debugging mode, sets up the listening channel and starts
 * Manager. A first argument of /resetsettings resets and saves the settings, then exits without
 * starting. Any other launch checks for a running process by application name and then either
 * stops or sets up the channel and starts. makeChannel and sendMessage return at once while
 * SupportArguments returns false, so the IPC server and client are built only when it returns
 * true.
 */
namespace Velvotec.Applications.BPMCalculator {
  using System;
  using System.Threading;
  using System.Windows.Forms;
  using Velvotec.Libraries;
  using Velvotec.Libraries.Collections;
  using Velvotec.Libraries.Runtimes;
  using Velvotec.Libraries.Runtimes.Remoting;
  using System.Runtime.Remoting.Channels.Ipc;
  using System.Runtime.Remoting.Channels;
  using System.Runtime.Remoting;
  using System.Runtime.Remoting.Lifetime;
  
  public static class Startup {
    
    /// <summary>
    /// SingletonProcessで起動している場合にArgumentを使って起動するかどうか
    /// </summary>
    private static Boolean SupportArguments {
      get {
        return false;
      }
    }
    
    /// <summary>
    /// My Main Method
    /// </summary>
    /// <param name="someArguments">
    /// Argument
    /// </param>
    [STAThread]
    public static void Main(String[] someArguments) {
      // Attached before anything else so that exceptions raised on the UI thread from this point
      // on are shown by Manager.
      Application.ThreadException += (Object sender, ThreadExceptionEventArgs anArgument) => {
        Manager.ShowExceptionMessage(anArgument.Exception);
      };
      List<String> anArgumentList = new List<String>(someArguments);
      // Only the first argument is checked, and the check ignores case. IsDebugging is set before
      // makeChannel so the channel name gets the debugging suffix.
      if (anArgumentList.HasItem && anArgumentList[0].ToLower() == "/debugging") {
        Manager.IsDebugging = true;
        Startup.makeChannel();
        Manager.Start();
        return;
      }
      if (anArgumentList.HasItem && anArgumentList[0].ToLower() == "/resetsettings") {
        Manager.Settings.Reset();
        Manager.Settings.Save();
        return;
      }
      // With any other arguments a running copy is handed them and this launch exits; without
      // one, this launch takes them itself and starts the window.
      if (anArgumentList.HasItem) {
        if (Startup.ExistsProcess()) {
          Startup.sendMessage(anArgumentList);
          return;
        }
        Startup.makeChannel();
        Startup.sendMessage(anArgumentList);
        Manager.Start();
        return;
      }
      // With no arguments, a second launch simply exits when a matching process is already found.
      if (Startup.ExistsProcess()) {
        return;
      }
      Startup.makeChannel();
      Manager.Start();
    }
    
    private static void sendMessage(List<String> someArguments) {
      if (Startup.SupportArguments == false) {
        return;
      }
      // The host part of the URI must equal the server channel name built in makeChannel, and
      // message is the object URI that makeChannel publishes.
      IpcClientChannel channel = new IpcClientChannel();
      ChannelServices.RegisterChannel(channel, true);
      String uri = "";
      if (Manager.Directory.Name.ToLower() == "debugging") {
        uri = "ipc://" + Manager.ApplicationName.ToLower() + "debugging/message";
      }
      else {
        uri = "ipc://" + Manager.ApplicationName.ToLower() + "/message";
      }
      RemoteMessage obj = (RemoteMessage)Activator.GetObject(typeof(RemoteMessage), uri);
      // Each argument is sent as a separate remote call, in list order.
      foreach (String anArgument in someArguments) {
        obj.Send(anArgument);
      }
    }
    
    private static void makeChannel() {
      if (Startup.SupportArguments == false) {
        return;
      }
      // Zero lease and renewal times give the published object an unlimited lifetime, so it does
      // not expire while the process runs.
      LifetimeServices.LeaseTime = TimeSpan.Zero;
      LifetimeServices.RenewOnCallTime = TimeSpan.Zero;
      String name = "";
      if (Manager.IsDebugging) {
        name = Manager.ApplicationName.ToLower() + "debugging";
      }
      else {
        name = Manager.ApplicationName.ToLower();
      }
      IpcServerChannel channel = new IpcServerChannel(name.ToLower());
      ChannelServices.RegisterChannel(channel, true);
      RemoteMessage remoteObject = new RemoteMessage();
      RemotingServices.Marshal(remoteObject, "message", typeof(RemoteMessage));
      remoteObject.RecivedMessage += (String aMessage) => {
        aMessage.ToLower().StartsWith("/setting");
      };
    }
    
    private static Boolean ExistsProcess() {
      // Delegates to an extension method called on the application name string.
      return Manager.ApplicationName.IsExistsAtProcess();
    }
  }
}
