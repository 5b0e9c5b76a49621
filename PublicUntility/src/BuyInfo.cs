/*
 * Builds the address a user is sent to for buying the product, reading every product value from
 * the shared ParamLists.objProduct, so ParamLists.getProductInfoBy has to have filled it first. A
 * query fragment is made from Link_URL and the current time, and its key depends on IsR. With IsR
 * false the fragment is appended to a fixed template holding Vendor_ID and Product_ID. With IsR
 * true, a buy address stored in the registry wins as it is, looked up first under LOCAL_MACHINE
 * and then CURRENT_USER. Otherwise an address is built from Vendor_ID and Product_ID, with an
 * affiliate value cut from the installer file name recorded in the registry when one can be found.
 */
using System;
using System.Text.RegularExpressions;


namespace PublicUntility
{
    public class BuyInfo
    {
        private const string Reg_ProductRootKey = @"\Software";

        private const string Reg_RegisterNameKey = @"\regname";

        private const string Reg_LicenseCodeKey = @"License";

        private const string STR_GARLEZA_VERSION = "0";

        private const string Buy_Key_Path = @"SOFTWARE\Digital River\SoftwarePassport";

        private const string Buy_Key_Str = "BuyURL";

        private const string Buy_InstallName_Key_Str = "InstallName";

        private const string Buy_Regedit_KeyName = "reg";

        private const string Buy_Setting_KeyName = "setting";

        private static string TempOutAiffStr = "";

        /// <summary>
        /// The two address prefixes: the first is used when IsR is true, the second when it is
        /// false, and both are joined with Vendor_ID and Product_ID below.
        /// </summary>
        private const string PRUCHASE_LINK_VIDEO = "https://www.regnow.com/checkout/cart/new/";
        private const string PRUCHASE_LINK_VIDEO_H = "https://usd.swreg.org/cgi-bin/s.cgi?s="; 


        /// <summary>
        /// 获取购买的url
        /// </summary>
        public static string getBuyNowUrl(bool IsR)
        {
            // Returns the empty string when IsR is true and Product_Type is "Cus", since no branch
            // below then assigns returnUrl.
            string returnUrl = string.Empty;//最终url
            string PurchaseLinkHead = string.Empty;//参数url

            string affiliate;//Affiliate
            //生成可用的key

            {
                if (ParamLists.objProduct.Link_URL == "")
                {

                    DateTime nowTime = DateTime.Now;
                    // The stamp is 18 digits: four for the year, two each for month, day, hour,
                    // minute and second, and four fraction digits; with a non-empty Link_URL the
                    // result is Link_URL + "_" + those 18 digits.
                    PurchaseLinkHead = nowTime.ToString("yyyyMMddhhmmssffff");

                }
                else
                {
                    PurchaseLinkHead = ParamLists.objProduct.Link_URL + "_" + DateTime.Now.ToString("yyyyMMddhhmmssffff");
                }

                // The fragment's key differs by branch: linkid= for the IsR address, t= for the
                // other template.
                if (IsR)
                {
                    PurchaseLinkHead = "linkid=" + PurchaseLinkHead;
                }
                else
                {
                    PurchaseLinkHead = "t=" + PurchaseLinkHead;
                }
            }

            if (IsR)
            {
                //在非custom版本进行获取
                if (!ParamLists.objProduct.Product_Type.Equals("Cus"))
                {
                    string rootkey = string.Empty;
                    string installkey = string.Empty;
                    string purchaseLinkPostfix = string.Empty;

                    // Tested below against text cut from the installer name, to decide whether
                    // that text becomes the affiliate value.
                    Regex reg = new Regex(@"^[1-9]\d*|0$");

                    // The value Buy_Key_Str is read from
                    // Buy_Key_Path\Company_Name\Registry_Name\STR_GARLEZA_VERSION, first under
                    // this root and then under CURRENT_USER with the same path.
                    RegistryKeys rootReg = new RegistryKeys("LOCAL_MACHINE");
                    //获取buy URL
                    string bougUrl = rootReg.GetRegVal(Buy_Key_Path + "\\" + ParamLists.objProduct.Company_Name + "\\" + ParamLists.objProduct.Registry_Name + "\\"
                         + STR_GARLEZA_VERSION, Buy_Key_Str, rootkey);
                    if (!string.IsNullOrEmpty(bougUrl))
                    {
                        // A stored address is returned as it is, without the time fragment.
                        returnUrl = bougUrl;
                    }
                    else
                    {
                        RegistryKeys curReg = new RegistryKeys("CURRENT_USER");
                        string recordbugUrl = curReg.GetRegVal(Buy_Key_Path + "\\" + ParamLists.objProduct.Company_Name + "\\" + ParamLists.objProduct.Registry_Name + "\\"
                        + STR_GARLEZA_VERSION, Buy_Key_Str, installkey);
                        //获取buy URL
                        if (!string.IsNullOrEmpty(recordbugUrl))
                        {
                            returnUrl = recordbugUrl;
                        }
                        //由Vendor ID 和 Product ID构造的url
                        else
                        {
                            // Fallback address: prefix plus "Vendor_ID-Product_ID", so vendor 123
                            // and product 4 give prefix + "123-4"; each branch below then adds the
                            // query string.
                            returnUrl = PRUCHASE_LINK_VIDEO + ParamLists.objProduct.Vendor_ID + "-" + ParamLists.objProduct.Product_ID;//Vendor ID
                            // InstallName is read from the setting subkey of
                            // Software\Company_Name\Registry_Name under CURRENT_USER.
                            string runInstallName = curReg.GetRegVal("Software\\" + ParamLists.objProduct.Company_Name + "\\" + ParamLists.objProduct.Registry_Name + "\\" + Buy_Setting_KeyName, Buy_InstallName_Key_Str, installkey);
                            affiliate = string.Empty;

                            if (String.IsNullOrEmpty(runInstallName))
                            {
                                returnUrl = returnUrl + "?" + PurchaseLinkHead;
                            }
                            else
                            {
                                //去除首尾空格
                                runInstallName = runInstallName.Trim();
                                //是否安装路径(xxxx.exe)开头有双引号
                                if (runInstallName[0] != '"')
                                {
                                    returnUrl = returnUrl + "?" + PurchaseLinkHead;
                                }
                                else
                                {
                                    //是否最后一个 "结尾
                                    int endIndex = runInstallName.IndexOf('"', 1);
                                    // Only a value that starts with a quote and has a closing
                                    // quote later yields a file name to inspect; every other form
                                    // gets just the time fragment.
                                    if (endIndex < 0)
                                    {
                                        returnUrl = returnUrl + "?" + PurchaseLinkHead;
                                    }
                                    else
                                    {
                                        //获取双引号中间的值
                                        runInstallName = runInstallName.Substring(1, endIndex - 1);
                                        //是否是path
                                        runInstallName = System.IO.Path.GetFileName(runInstallName);
                                        Boolean existAffiliate = false;
                                        //进行逆向获取-之后的数字作为Affiliate
                                        if (runInstallName.Contains("-"))
                                        {
                                            // Takes the text from the first '-' in the file name,
                                            // with a length equal to the distance from the last
                                            // '-' to the last '.'; after trimming, its first two
                                            // characters are dropped and the rest is tested with
                                            // reg, and on a match that rest becomes the affiliate
                                            // value.
                                            string findStr = runInstallName.Substring(runInstallName.IndexOf('-'), Convert.ToInt32(runInstallName.LastIndexOf('.')) - Convert.ToInt32(runInstallName.LastIndexOf('-')));
                                            if (reg.Match(findStr.Trim().Substring(2, findStr.Trim().Length - 2).ToString()).Success)
                                            {
                                                existAffiliate = true;
                                                affiliate = "?affiliate=" + findStr.Trim().Substring(2, findStr.Trim().Length - 2).ToString();
                                            }
                                        }
                                        if (existAffiliate)
                                        {
                                            // The affiliate takes the "?" position, so the time
                                            // fragment follows after "&".
                                            returnUrl = returnUrl + affiliate + "&" + PurchaseLinkHead;
                                        }
                                        else
                                        {
                                            returnUrl = returnUrl + "?" + PurchaseLinkHead;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    rootReg.CloseRootKey();
                }
            }
            else
            {
                // Vendor_ID appears twice in this template, once alone and once in
                // "Vendor_ID-Product_ID", and the time fragment ends it after the fixed q, v and d
                // parameters.
                returnUrl = PRUCHASE_LINK_VIDEO_H + ParamLists.objProduct.Vendor_ID + "&p=" + ParamLists.objProduct.Vendor_ID + "-" + ParamLists.objProduct.Product_ID + "&q=1&v=0&d=0&" + PurchaseLinkHead;
            }

            return returnUrl;
        }
    }
}
