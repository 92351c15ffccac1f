// Stand-in for the platform that loads this module: the site's settings, kept in QNWX.config in the site root.
using System;
using System.IO;
using System.Xml.Serialization;

namespace Common
{
    public class BaseInfo
    {
        public string _DBName;
        public string _Exp1;
        public string _Host;
        public string _PassWord;
        public string _Priex;
        public string _SqlType;
        public string _UserName;
        public string _ConnectionString;
    }

    public class BaseConfig
    {
        public static BaseInfo _BaseInfo;

        static string ConfPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QNWX.config"); }
        }

        public static void ReLoadConf()
        {
            _BaseInfo = null;
            if (!File.Exists(ConfPath)) return;
            using (FileStream fs = File.OpenRead(ConfPath))
                _BaseInfo = (BaseInfo)new XmlSerializer(typeof(BaseInfo)).Deserialize(fs);
        }

        public static void SaveConf()
        {
            using (FileStream fs = File.Create(ConfPath))
                new XmlSerializer(typeof(BaseInfo)).Serialize(fs, _BaseInfo);
        }
    }
}
