/*
 * Static helpers for text trimming and escaping, MD5 hashing, sound cues, question-type names, and
 * reads of one configuration record and the daily-sentence table through the BLL classes. A
 * registration check chains several of them. GetHardWareInfo asks WMI for the processor ID, and
 * GetCpu upper-cases it. Isreg transforms and formats that value and compares it with the last
 * line GetRegNumber reads from a file beside the executable. GetContent, GetValue and GetValueList
 * cut text between markers, while RtfToText and TextToRtf turn text into pipe-separated byte
 * values and back. Several readers swallow errors and return an empty or default string instead of
 * throwing.
 */
using System;
using System.Text;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using Maticsoft.BLL;
using Maticsoft.Model;
using Maticsoft.DBUtility;

using System.Management;
using System.Collections;


using System.Net; //新添
using System.Text.RegularExpressions; //新添
using System.Media; //音视频播放

using System.Data; //主要使用DataTable


namespace GaoKao
{
    public class Tool
    {

        //获取字符串格式
        //处理字符串长度（用户添加的字符类型数据允许20字，该过程判断数据库的数据，当string长度大于20就只取该长度的20个字；）
        public static string GetStringFormat(string str, int L)
        {
            if (str == null) 
              return "";
            // The result can be up to L + 3 characters long. For example, "abcdef" with L = 3
            // gives "abc...", and a negative L makes Substring throw.
            if (str.Length > L)
            {
                str = str.Substring(0, L) + "...";
            }
            return str;
        }

     
        /*MD5加密字符串*/
        public static string MD5(string str)
        {
            MD5 md5Hash = new MD5CryptoServiceProvider();
            // The bytes come from the system default encoding, so the same string can hash
            // differently on machines with different code pages.
            Byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(str));
            string strMd5 = "";
            for (int i = 0; i < data.Length; i++)
            {
                // "{0:x}" writes each byte with no padding: 171 becomes "ab" but 10 becomes "a",
                // so the result can be shorter than 32 characters.
                strMd5 += String.Format("{0:x}", data[i]);
            }
            return strMd5;
        }

        //播放声音
        public static void PlaySound()
        {
            // Play returns at once and plays asynchronously; a missing wav file under the startup
            // folder makes it throw.
            SoundPlayer p = new SoundPlayer(Application.StartupPath + @"\wav\Water001.wav");
            p.Play();

        }
        //播放声音
        public static void PlaySound1()
        {
            SoundPlayer p = new SoundPlayer(Application.StartupPath + @"\wav\tweet.wav");
            p.Play();

        }
        //播放声音
        public static void PlaySoundRight()
        {
            SoundPlayer p = new SoundPlayer(Application.StartupPath + @"\wav\ding.wav");
            p.Play();

        }
        //播放声音
        public static void PlaySoundError()
        {
            SoundPlayer p = new SoundPlayer(Application.StartupPath + @"\wav\SRight.wav");
            p.Play();

        }


        //判断试题类型
        //获取试题类型
        public static string GetTiClass(string TiClass)
        {
            string TiClassName="";
            // Codes are compared as strings, so any value other than "1" to "4", including null,
            // returns "".
            switch (TiClass)
            {
                case "1":
                    TiClassName = "单选题";
                    break;
                case "2":
                    TiClassName = "多项/不定项";
                    break;
                case "3":
                    TiClassName = "判断题";
                    break;
                case "4":
                    TiClassName = "综合题";
                    break;

            }
            return TiClassName;
        }


        //获取关于我们标题
        public static string AboutUs()
        {
            string AboutUs = "";
            Maticsoft.BLL.t_Config configbll = new Maticsoft.BLL.t_Config();
            // Every config reader here loads the record with key 1, so the about, contact, image
            // and skin values all live in that single row.
            Maticsoft.Model.t_Config configmodel = configbll.GetModel(1);
            AboutUs = configmodel.AboutUs;
            return AboutUs;
        }
        //获取联系我们标题
        public static string LinkUs()
        {
            string LinkUs = "";
            Maticsoft.BLL.t_Config configbll = new Maticsoft.BLL.t_Config();
            Maticsoft.Model.t_Config configmodel = configbll.GetModel(1);
            LinkUs = configmodel.LinkUs;
            return LinkUs;
        }

        //获取黑间皮肤图片
        public static string GetBlack()
        {
            string BlackImg = "";

            Maticsoft.BLL.t_Config configbll = new Maticsoft.BLL.t_Config();
            Maticsoft.Model.t_Config configmodel = configbll.GetModel(1);
            BlackImg = configmodel.BlackImg;
            return BlackImg;
        }

        //获取当前皮肤
        public static string GetSkin()
        {
            string Skin = "";

            Maticsoft.BLL.t_Config configbll = new Maticsoft.BLL.t_Config();
            //开始获取当前皮肤
            Maticsoft.Model.t_Config configmodel = configbll.GetModel(1);
            Skin = configmodel.Skin;
            return Skin;
        }


        //设置当前皮肤
        public void SetBSkin(string str)
        {
            // Doubling single quotes keeps the value inside the SQL literal, and null is stored as
            // an empty skin; unlike the readers, this method needs an instance of Tool.
            string sql = "update t_Config set Skin='" + (str ?? "").Replace("'", "''") + "'  where MySoft=1";
            DbHelperSQLite.ExecuteSql(sql);
        }

        /// <summary>
        /// 获取CPU
        /// </summary>
        public static string GetCpu()
        {
            // If WMI gives no processor ID, GetCPUInfo returns "" and this yields just "LS".
            string str = GetCPUInfo().ToUpper() + "LS";
            return str;
        } 

        //判断注册码是否正确
       public static bool Isreg()
       {
            //获取CPU，获取注册码，判断是否更改注册码
            string strcpu = GetCpu();
            Security secu = new Security(); 
            // The result is then padded with '0' or cut to exactly 16 characters, so the
            // comparison does not depend on the length EncryptPassWord returns.
            strcpu= secu.EncryptPassWord(strcpu);
            strcpu =strcpu.PadRight(16,'0');
            strcpu =strcpu.Substring(0,16);
            // Each insert shifts the later positions by one, so inserting at 4, 9 and 14 yields
            // four groups of four, e.g. "ABCDEFGHIJKLMNOP" becomes "ABCD-EFGH-IJKL-MNOP".
            strcpu = strcpu.Insert(4,"-");
            strcpu = strcpu.Insert(9, "-");
            strcpu = strcpu.Insert(14, "-");
           
            bool  bFlag=false;
            //开始读取注册码
            string strReg= GetRegNumber();
            // The comparison is exact and case-sensitive; an unreadable file gives "" and
            // therefore false.
            if(strReg==strcpu)
           {
               bFlag=true;  
            }
            return bFlag;
        }
       //获取注册码
      public static string GetRegNumber()
        {
            string str = "";
            try
            {
                string strStore = Application.StartupPath + "\\DevComponents.dll";//注册码文件
                StreamReader localReader = new StreamReader(strStore);
                // Only the last line survives the loop, so the code must sit on the file's final
                // line; an empty file leaves "".
                while (!localReader.EndOfStream)
                {
                    str = localReader.ReadLine();
                }
                localReader.Close();
            }
            catch
            {
            }
            return str;
        } 

        /// <summary>
        /// 获取硬件特征性信息（CPU序列）
        /// </summary>
        public static string GetCPUInfo()
        {
            string result = GetHardWareInfo("Win32_Processor", "ProcessorId");
            return result;
        } 

        /// <summary>
        /// 获取硬件信息（对象类型，度量）
        /// </summary>
        /// <param name="typePath">指定对象的类型</param>
        /// <param name="key">需要获取的对象（可以有多个）</param>
        /// <returns>返回一个信息值（字符串）</returns>
        private static string GetHardWareInfo(string typePath, string key)
        {
            try
            {
                ManagementClass mc = new ManagementClass(typePath);

                ManagementObjectCollection moc = mc.GetInstances();
                PropertyDataCollection properties = mc.Properties;
                foreach (PropertyData property in properties)
                {
                    // The key is first checked against the class's property list, so an unknown
                    // key returns "" without touching any instance.
                    if (property.Name == key)
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            // Only the first instance is read. A null property value throws inside
                            // the try and also ends in "".
                            return mo.Properties[property.Name].Value.ToString();
                        }
                    }

                }
            }
            catch (Exception)
            {

            }
            return string.Empty;
        }

        /// <summary>
        /// 获取磁盘序列号
        /// </summary>
        public static string GetDiskVolumeSerialNumber()
        {
            // This always reads logical drive D:; if that drive is missing, Get throws and this
            // method does not catch it.
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"d:\"");

            disk.Get();

            string rv = disk.GetPropertyValue("VolumeSerialNumber").ToString();

            return MD5(rv);

        }


        /// <summary>
        /// 获得每日一句
        /// </summary>
        public static string GeMeiRi()
        {
            // "0" is what callers get when the table has no rows.
            string str = "0";

            //建立bll层
            Maticsoft.BLL.t_MeiRi meirinews = new Maticsoft.BLL.t_MeiRi();
            string strWhere = "";
            // 获取表t_MeiRi 所有记录
            DataTable dt = meirinews.GetList(strWhere).Tables[0];
            ArrayList contentList = new ArrayList();
            //对所有记录进行轮循操作主要用于随机出错使
            
            if (dt.Rows.Count > 0)
            {
                
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each Content value is trimmed before being stored for the random pick.
                    contentList.Add(dt.Rows[i]["Content"].ToString().Trim());
                    
                }
                
            }
            //获得随机句子
            if (contentList.Count > 0)
            {
                // A new Random is seeded on each call, so calls made very close together may pick
                // the same sentence.
                Random random = new Random();
                int index = random.Next(contentList.Count);
                str = contentList[index].ToString();
                
            }
            return str;
        }





        //将文件读取到字符串
        public static string ReadFile(string path)
        {
            string strStore = "";
            try
            {

                StreamReader localReader = new StreamReader(path);
                // The whole file is read at once. An error or empty file gives "".
                strStore = localReader.ReadToEnd();
                localReader.Close();
            }
            catch
            {
            }
           
            return strStore;

        }
     





        /// <summary>
        /// 取得字符串中的子字符串
        /// </summary>
        public static string GetContent(string str, string start, string last, int n)
        {
            //说明：
            //取子字符串方式，n=
            //1, start 和last都不为空，取第一个匹配到的start，到取第一个匹配到的last之间的字符串，包括start和last；
            //2, start 和 last都不为空，取第一个匹配到的start，到取第一个匹配到的last之间的字符串，不包括start和last；
            //3, start 和 last都不为空，取最后一个匹配到的start，到取最后一个匹配到的last之间的字符串，包括start和last；
            //4, start 和 last都不为空，取最后一个匹配到的start，到取最后一个匹配到的last之间的字符串，不包括start和last；
            //5, start 和 last都不为空，取第一个匹配到的start，到取最后一个匹配到的last之间的字符串，包括start和last；
            //6, start 和 last都不为空，取第一个匹配到的start，到取最后一个匹配到的last之间的字符串，不包括start和last；
            if (str.ToLower().IndexOf(start.ToLower()) >= 0)
            {
                // Matching ignores case, but the indexes found in the lowered text are used on the
                // original text, and lengths come from the original start and last. Cases 1 to 6
                // apply only when last occurs in what is left from the chosen start, else they give
                // "无"; cases 7 to 14 only when last does not occur. Any other n gives "" or "无",
                // and a missing start gives "无！". Null arguments throw.
                int index = n < 1 || n > 6 ? 0 : (n == 3 || n == 4 ? str.ToLower().LastIndexOf(start.ToLower()) : str.ToLower().IndexOf(start.ToLower())) + (n % 2 == 0 ? start.Length : 0);
                // index is where the search for last begins. With n = 1, str = "aXbYb", start =
                // "X" and last = "b", index is 1 and "b" is found at 2. Case 1 then cuts "XbYb"
                // and keeps up to its first "b", giving "Xb"; n = 5 keeps up to the last "b"
                // instead, giving "XbYb".
                if (str.ToLower().IndexOf(last.ToLower(), index) >= 0)
                {
                    switch (n)
                    {
                        case 1:
                            str = str.Substring(str.ToLower().IndexOf(start.ToLower()), str.Length - str.ToLower().IndexOf(start.ToLower()));
                            // The second index is taken from the already shortened string, so it
                            // counts from the start marker rather than from the original text.
                            str = str.Substring(0, str.ToLower().IndexOf(last.ToLower()) + last.Length);
                            break;
                        case 2:
                            str = str.Substring(str.ToLower().IndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().IndexOf(start.ToLower()) - start.Length);
                            str = str.Substring(0, str.ToLower().IndexOf(last.ToLower()));
                            break;
                        case 3:
                            str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()), str.Length - str.ToLower().LastIndexOf(start.ToLower()));
                            str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()) + last.Length);
                            break;
                        case 4:
                            str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().LastIndexOf(start.ToLower()) - start.Length);
                            str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()));
                            break;
                        case 5:
                            str = str.Substring(str.ToLower().IndexOf(start.ToLower()), str.Length - str.ToLower().IndexOf(start.ToLower()));
                            str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()) + last.Length);
                            break;
                        case 6:
                            str = str.Substring(str.ToLower().IndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().IndexOf(start.ToLower()) - start.Length);
                            str = str.Substring(0, str.ToLower().LastIndexOf(last.ToLower()));
                            break;
                        default:
                            str = "";
                            break;
                    }
                }
                else
                {
                    switch (n)
                    {
                        case 7:
                            // Cases 7 to 10 keep the text before the chosen start, with or without
                            // start itself; cases 11 to 14 keep the text from the chosen start to
                            // the end.
                            str = str.Substring(0, str.ToLower().IndexOf(start.ToLower()) + start.Length);
                            break;
                        case 8:
                            str = str.Substring(0, str.ToLower().IndexOf(start.ToLower()));
                            break;
                        case 9:
                            str = str.Substring(0, str.ToLower().LastIndexOf(start.ToLower()) + start.Length);
                            break;
                        case 10:
                            str = str.Substring(0, str.ToLower().LastIndexOf(start.ToLower()));
                            break;
                        case 11:
                            str = str.Substring(str.ToLower().IndexOf(start.ToLower()), str.Length - str.ToLower().IndexOf(start.ToLower()));
                            break;
                        case 12:
                            str = str.Substring(str.ToLower().IndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().IndexOf(start.ToLower()) - start.Length);
                            break;
                        case 13:
                            str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()), str.Length - str.ToLower().LastIndexOf(start.ToLower()));
                            break;
                        case 14:
                            str = str.Substring(str.ToLower().LastIndexOf(start.ToLower()) + start.Length, str.Length - str.ToLower().LastIndexOf(start.ToLower()) - start.Length);
                            break;
                        default:
                            str = "无";
                            break;
                    }
                }
            }
            else
            {
                str = "无！";
            }
            return str;
        }
        /// <summary>
        /// 取第一个匹配到的字符串
        /// </summary>
        public static string GetValue(string str, string s, string e)
        {
            // s and e are inserted as regex patterns without escaping, so characters like "(" or
            // "." in them act as regex syntax. The lazy [\s\S]*? takes the shortest span between
            // the first s and the next e, across newlines, and no match returns "".
            Regex rg = new Regex("(?<=(" + s + "))[.\\s\\S]*?(?=(" + e + "))", RegexOptions.Multiline | RegexOptions.Singleline);
            return rg.Match(str).Value;
        }
        /// <summary>
        /// 取出所有匹配的
        /// </summary>
        MatchCollection GetValueList(string str, string s, string e)
        {
            // Unlike GetValue this ignores case and returns every non-overlapping match; it is a
            // private instance method, so only code inside Tool can call it.
            return Regex.Matches(str, "(?<=(" + s + "))[.\\s\\S]*?(?=(" + e + "))", RegexOptions.IgnoreCase);
        }
       
       
        /// <summary>
        /// html转换为普通文本
        /// </summary>
        public static string HtmlToText(string chr)
        {
            if (chr == null)
                return "";
            // Only single quotes are changed, doubled for use inside SQL string literals; no HTML
            // is removed.
            chr = chr.Replace("'", "''");
            return chr;
        }
       

        /// <summary>
        /// 文本框内容显示特殊符号
        /// </summary>
        public static string TextToHtml(string str)
        {
            if (str == null)
                return "";
            // Replacements run left to right, so "chr(222)" becomes a quote before any later one.
            // Each carriage return becomes "<br>" followed by two full-width spaces, and any "\n"
            // after it is kept.
            return str.Replace("chr(222)", "'").Replace("chr(16)", "|").Replace("chr(15)", "%").Replace("&gt;", ">").Replace("&lt;", "<").Replace("\r", "<br>　　").Replace("chr(88)", "(").Replace("chr(99)", ")");
        }
        /// <summary>
        /// 转换RTF为文本
        /// </summary>
        public static string RtfToText(string rtfCode)
        {
            string strText = rtfCode;//RTF的Text属性，转换的中间过程
            try
            {
                // For example "AB" becomes "65|66|" when the default encoding maps those letters
                // to their ASCII bytes; TextToRtf reverses this.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(rtfCode);
                System.Text.StringBuilder v = new System.Text.StringBuilder();
                foreach (byte myByte in bytes)
                {
                    v.Append(myByte.ToString() + "|");
                }
                strText = v.ToString();
            }
            catch
            {
            }
            return strText;
        }
        /// <summary>
        /// 转换文本为RTF
        /// </summary>
        public static string TextToRtf(string strText)
        {
            string strRtf = strText;//RTF的Text属性，转换的中间过程
            try
            {
                // RemoveEmptyEntries drops the empty piece after the trailing "|", so "65|66|"
                // gives two entries and two bytes.
                string[] strTmp = strText.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] bytes = new byte[strTmp.Length];
                if (strText != null)
                {
                    for (int i = 0; i < strTmp.Length; i++)
                    {
                        if (strTmp[i] != null)
                        {
                            // An entry that is only spaces leaves its byte at 0, while a
                            // non-numeric or out-of-range entry throws and the original text is
                            // returned unchanged; a null input also ends in the catch and returns
                            // null.
                            if (strTmp[i].Trim().Length > 0)
                            {
                                bytes[i] = System.Convert.ToByte(strTmp[i]);
                            }
                        }
                    }
                    if (bytes != null)
                    {
                        strRtf = System.Text.Encoding.Default.GetString(bytes);
                    }
                }
            }
            catch
            {
            }
            return strRtf;
        }


        //删除文件
        public static void DeleteFile(string dirRoot)
        {
            // File.Delete does nothing when the file does not exist, but it throws for a bad path
            // or a file that is locked or read-only.
            File.Delete(dirRoot);
        }
        

    }
}
