using System;
using System.IO;


using System.Reflection;

using Microsoft.Win32;
using System.Diagnostics;

namespace Start
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var myAssemblyName = Assembly.GetExecutingAssembly(); 
            FileInfo FI = new FileInfo(myAssemblyName.Location);
            String Project = Path.GetFileNameWithoutExtension(FI.FullName); 

            string binaryExeName =   Project +".exe"; 

              //Starts the executable you really  
              //need for the screensaver.exe 
            string DIR=Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +"\\"; 
            if(!File.Exists(DIR +binaryExeName)) 
            { 
              var RegisterKeyObject=Registry.CurrentUser.OpenSubKey("Software\\Complex\\"+Project); 
              if(RegisterKeyObject!=null) 
              { 
                DIR=RegisterKeyObject.GetValue("InstallDir") as String; 
              } 
            } 

            binaryExeName =  DIR + binaryExeName; 

            if (File.Exists(binaryExeName))  
            { 
                string ScreenSaverArguments = null; 
                if (args != null) 
                { 
                    foreach (string str in args) 
                    { 
                      ScreenSaverArguments += str + " "; 
                    } 
                } 
                Process.Start(binaryExeName, ScreenSaverArguments); 
            } 
        }  
    } 
}
