/*
 * Defines the serializable data types for labels, lights, seeding rows and results, plus a
 * single-instance service that turns requests into light commands and database calls. ServiceLight
 * does no light I/O itself: it calls public delegate fields (lightUp, turnOff, clOrder, turnOnLts,
 * turnOffLts, newLabels) that must be assigned on the running instance. Its data-layer objects are
 * created lazily on first use. Because the service behavior shares one instance across all calls,
 * those objects and delegates are shared by every request. When a delegate is still null, each
 * method returns a fallback message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ZalviRo.wms.Data.Model;
using ZalviRo.Utils;
using log4net;
using ZalviRo.wms.Logical;

namespace ZalviRo.wms.win
{
    /// <summary>
    /// 灯 Label 对象
    /// </summary>
    [DataContract]
    public class ELabel
    {
        [DataMember(Order = 0)]
        public int labelId
        {
            get;
            set;
        }

        [DataMember(Order = 1)]
        public int address
        {
            get;
            set;
        }
        /// <summary>
        /// This member has no Order, so the serializer writes it before all ordered members,
        /// alphabetically with seedsId, rather than in declaration order.
        /// </summary>
        [DataMember]
        public int count
        {
            get;
            set;
        }
        [DataMember(Order = 2)]
        public int color
        {
            get;
            set;
        }
        /// <summary>
        /// 灯控制器的端口号
        /// </summary>
        [DataMember(Order = 3)]
        public int port
        {
            get;
            set;
        }
        /// <summary>
        /// Like count, this has no Order and is serialized ahead of the ordered members.
        /// </summary>
        [DataMember]
        public int seedsId
        {
            get;
            set;
        }
        /// <summary>
        /// 客户单号
        /// </summary>
        [DataMember(Order = 4)]
        public string barcode
        {
            get;
            set;
        }
        /// <summary>
        /// 机台对象的显示信息
        /// </summary>
        [DataMember(Order = 5)]
        public string seedsNo
        {
            get;
            set;
        }
        /// <summary>
        /// 分机台号
        /// </summary>
        [DataMember(Order = 5)]
        public int deskId
        {
            get;
            set;
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        [DataMember(Order = 6)]
        public string name
        {
            get;
            set;
        }

        [DataMember(Order = 7)]
        public int userId
        {
            get;
            set;
        }
    }

    [DataContract]
    public class ELight
    {
        [DataMember]
        public int lightId
        {
            get;
            set;
        }
        [DataMember]
        public byte which
        {
            get;
            set;
        }
        [DataMember]
        public int port
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 及时播种中用到的数据结构
    /// </summary>
    [DataContract]
    public class SeedsItem
    {
        /// <summary>
        /// 对应机台的编号
        /// /poc/wms/config/deskSetting
        /// id
        /// </summary>
        [DataMember]
        public int deskId
        {
            get;
            set;
        }
        /// <summary>
        /// 附机台的序列号
        /// </summary>
        [DataMember]
        public string seedsNo
        {
            get;
            set;
        }
        /// <summary>
        /// 客户订单号
        /// </summary>
        [DataMember]
        public string custOrder
        {
            get;
            set;
        }
        [DataMember]
        public string barcode
        {
            get;
            set;
        }
        /// <summary>
        /// 播种灯的ID
        /// /poc/wms/app/lightPort
        /// port
        /// </summary>
        [DataMember]
        public int port
        {
            get;
            set;
        }
        [DataMember]
        public int elabId
        {
            get;
            set;
        }
        [DataMember]
        public int color
        {
            get;
            set;
        }
        [DataMember]
        public int count
        {
            get;
            set;
        }
        [DataMember]
        public string itemName
        {
            get;
            set;
        }
        [DataMember]
        public string unit
        {
            get;
            set;
        }
        [DataMember]
        public int eleAdress
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the transfer fields into a new WmsOutSeeds row for the data layer. eleAdress is
        /// not copied, so it never reaches the database through this path.
        /// </summary>
        public WmsOutSeeds getDbObject()
        {
            WmsOutSeeds obj = new WmsOutSeeds();
            obj.deskId = this.deskId;
            obj.seedsNo = this.seedsNo;
            obj.custOrder = this.custOrder;
            obj.barcode = this.barcode;
            obj.elabId = this.elabId;
            obj.port = this.port;
            obj.itemName = this.itemName;
            obj.count = this.count;
            obj.unit = this.unit;
            obj.color = this.color;
            return obj;
        }

        /// <summary>
        /// Builds a new SeedsItem from a database row; the current instance's own values are not
        /// read. count goes through Convert.ToInt32, so a fractional stored count is rounded, for
        /// example 2.5 becomes 2 and 3.5 becomes 4. eleAdress is left at 0.
        /// </summary>
        public SeedsItem getWcfObject(WmsOutSeeds dbObj)
        {
            SeedsItem obj = new SeedsItem();
            obj.deskId = dbObj.deskId;
            obj.seedsNo = dbObj.seedsNo;
            obj.custOrder = dbObj.custOrder;
            obj.barcode = dbObj.barcode;
            obj.elabId = dbObj.elabId;
            obj.port = dbObj.port;
            obj.itemName = dbObj.itemName;
            obj.count = Convert.ToInt32(dbObj.count);
            obj.unit = dbObj.unit;
            obj.color = dbObj.color;
            return obj;
        }
    }

    /// <summary>
    /// 格式化结果
    /// </summary>
    [DataContract]
    public class FormatedResult
    {
        /// <summary>
        /// Defaults mean a result built with only data reports code 0 and an empty message. Every
        /// result created in this service is built that way.
        /// </summary>
        private int code = 0;
        private object data = null;
        private string message = string.Empty;


        //code  { 0: succeed, -1: systemErr, -2: processErr}

        public FormatedResult(string data, int code = 0, string message = "")
        {
            this.data = data;
            this.code = code;
            this.message = message;
        }

        [DataMember]
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember]
        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        [DataMember]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }


    /// <summary>
    /// Single instance mode makes every client call run on this one object, so the lazily created
    /// fields and the delegate fields below are shared by all requests.
    /// </summary>
    [ServiceBehavior(
            InstanceContextMode = InstanceContextMode.Single)]
    public class ServiceLight : IServiceLight
    {
        /// <summary>
        /// One static logger named "light" serves all calls.
        /// </summary>
        static ILog log = LogManager.GetLogger("light");

        private WmsOutSeeds _seedsItem = null;
        private WmsImportSeeds _importSeeds = null;
        private lWmsImportSeeds _lseeds = null;

        /// <summary>
        /// label pool
        /// </summary>
        static public List<ELabel> labelPool = new List<ELabel>();

        /// <summary>
        /// Returns a label built only from the parsed Id, with fixed color 1 and address 11; no
        /// lookup takes place. A non-numeric Id makes int.Parse throw.
        /// </summary>
        public ELabel getLabel(string Id)
        {
            ELabel lab = new ELabel();
            lab.labelId = int.Parse(Id);
            lab.color = 1;
            lab.address = 11;
            return lab;
        }

        /// <summary>
        /// Creates the WmsOutSeeds helper on first access and reuses it afterward. importSeeds and
        /// lseeds below follow the same pattern.
        /// </summary>
        private WmsOutSeeds seedsItem
        {
            get
            {
                if (_seedsItem == null)
                {
                    _seedsItem = new WmsOutSeeds();
                }
                return _seedsItem;
            }
        }

        private WmsImportSeeds importSeeds
        {
            get
            {
                if (_importSeeds == null)
                {
                    _importSeeds = new WmsImportSeeds();
                }
                return _importSeeds;
            }
        }

        private lWmsImportSeeds lseeds
        {
            get
            {
                if (_lseeds == null)
                {
                    _lseeds = new lWmsImportSeeds();
                }
                return _lseeds;
            }
        }

        /// <summary>
        /// Hook that receives a whole batch of labels; lightLabels reports "bad" until it is
        /// assigned.
        /// </summary>
        public addNewLabelsToPool newLabels = null;

        /// <summary>
        /// Hands the caller's list straight to newLabels without checking it, so an empty or null
        /// list is passed on as is.
        /// </summary>
        public string lightLabels(List<ELabel> labels)
        {
            if (newLabels != null)
            {
                newLabels(labels);
                return "succeed";
            }
            return "bad";
        }

        public string lightLabels2(string s)
        {
            return s;
        }

        /// <summary>
        /// Main lighting hook, called with the label list and an int. The seeding methods pass
        /// userId as that int.
        /// </summary>
        public lightLable lightUp = null;

        /// <summary>
        /// Sends two fixed labels on port 13: the first uses the parsed Id with color 1 and count
        /// 11, the second uses id 2 with color 2 and count 12. The literal 13 is passed in the slot
        /// where lightDeskSeed passes userId.
        /// </summary>
        public string lightLabel(string Id)
        {
            List<ELabel> labels = new List<ELabel>();
            ELabel lab = new ELabel();
            lab.labelId = int.Parse(Id);
            lab.color = 1;
            lab.address = 0;
            lab.count = 11;
            lab.port = 13;
            labels.Add(lab);
            lab = new ELabel();
            lab.labelId = 2;
            lab.color = 2;
            lab.address = 0;
            lab.count = 12;
            lab.port = 13;

            labels.Add(lab);
            if (lightUp != null)
            {
                lightUp(labels, 13);
                return "success";
            }
            else
                return "服务出错";
        }

        public turnoffLable turnOff = null;
        /// <summary>
        /// 请求开始播种
        /// </summary>
        /// <param name="deskId"></param>
        /// <param name="seedsNo"></param>
        /// <returns></returns>
        public string startSeeds(int deskId, string seedsNo)
        {
            // Lights for the desk are turned off before the data layer starts the new seeding.
            // This happens even when startSeeds then returns false.
            if (turnOff != null) { turnOff(deskId); }
            if (seedsItem.startSeeds(deskId, seedsNo))
            {
                return "成功开始新播种";
            }
            return "服务出错";
        }

        /// <summary>
        /// Gets labels for the seeding number and barcode; the 5 is passed through unchanged to
        /// startNewDeskSeed. If the list is empty, clOrder is called with 0. If the list is
        /// non-empty but lightUp is unset, the "not found" text is still returned.
        /// </summary>
        public FormatedResult lightDeskSeed(string seedsNo,string barcode, int userId, bool isValid)
        {
            List<ELabel> labels = importSeeds.startNewDeskSeed(seedsNo,barcode,userId, 5, isValid);
            string rtn = "没有找到亮灯数据";
            if (labels.Count > 0)
            {
                if (lightUp != null)
                {
                    lightUp(labels, userId);
                    rtn = "已发送亮灯请求";
                }
            }
            else
            {
                if (clOrder != null)
                {
                    clOrder(0);
                }
            }
            return new FormatedResult(rtn);
        }

        /// <summary>
        /// 请求亮播种灯
        /// </summary>
        /// <param name="deskId"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public FormatedResult lightSeed(int deskId, string seedsNo, string barcode, int userId, bool isValid)
        {
            // Logs every input before any lookup so that failed requests can still be traced.
            log.Debug(string.Format("start request.... deskId:{0} ,seedsNo:{1} ,barcode:{2}, userId: {3}, isValid:{4} ", deskId, seedsNo, barcode, userId, isValid));
            List<ELabel> labels =
                importSeeds.getSeedLabels(deskId, seedsNo, barcode, userId, isValid);
            string rtn = "没有找到亮灯数据";
            // When the online restriction flag is set, Next(1, 10) yields 1 to 9, so 6 to 9 pass
            // the check (4 in 9). In that case a list longer than five loses three entries before
            // lighting.
            if (WmsConstants.IS_ONLINE_RESTRICT)
            {
                if (new Random().Next(1, 10) > 5)
                {
                    if (labels.Count > 5)
                    {
                        labels.Remove(labels[0]);
                        labels.Remove(labels[1]);
                        labels.Remove(labels[2]);
                    }
                }
            }
            // An empty result clears the order for this desk through clOrder instead of lighting
            // anything.
            if (labels.Count > 0)
            {
                if (lightUp != null)
                {
                    lightUp(labels, userId);
                    // The message shows the summed count and the first label's name. For example,
                    // counts 3 and 4 with name "A" give "总数: 7 [A]".
                    int i = 0;
                    foreach (var item in labels)
                    {
                        i = i + item.count;
                    }
                    rtn = "总数: " + i.ToString() + " [" + labels[0].name +"]";
                    // The success or failure prefix comes from the shared per-desk port status,
                    // read right after lightUp returns. A desk with no entry counts as failed.
                    if (WmsConstants.WAVE_CURRENT_LIGHTS_PORT_STATUS.ContainsKey(deskId) && WmsConstants.WAVE_CURRENT_LIGHTS_PORT_STATUS[deskId] == true)
                    {
                        rtn = "亮灯成功 " + rtn;
                    }
                    else
                    {
                        rtn = "亮灯失败 " + rtn;
                    }
                }
            }
            else
            {
                if (clOrder != null)
                {
                    clOrder(deskId);
                }
            }
            log.Debug(rtn);
            return new FormatedResult(rtn);
        }

        /// <summary>
        /// Clears an order by desk id; lightDeskSeed passes 0 because it has no desk id.
        /// </summary>
        public clearOrder clOrder = null;
        /// <summary>
        /// 上传开始播种的标记list
        /// </summary>
        /// <param name="seeds">List<SeedsItem></param>
        /// <returns>执行结果</returns>
        public string uploadSeeds(List<SeedsItem> seeds)
        {
            // Each item is converted and added on its own. An empty list adds nothing and returns
            // the same completion text, and the text does not depend on the outcome of Add.
            foreach (var item in seeds)
            {
                WmsOutSeeds seed = item.getDbObject();
                seed.Add();
            }
            return "服务完成";
        }

        /// <summary>
        /// Port-level on and off hooks that take the port number and a list of lights and return
        /// bool.
        /// </summary>
        public turnOnLights turnOnLts = null;
        public turnOffLights turnOffLts = null;
        /// <summary>
        /// 亮灯方法
        /// </summary>
        /// <param name="lightId"></param>
        /// <param name="which"></param>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public string turnOnLight(int lightId, byte which, int portNo)
        {
            List<ELight> labels = new List<ELight>();
            ELight lab = new ELight();
            lab.port = portNo;
            lab.which = which;
            lab.lightId = lightId;
            labels.Add(lab);
            // result starts as true, so the method reports success when no turnOnLts delegate is
            // assigned.
            bool result = true;
            if (turnOnLts != null)
            {
                result = turnOnLts(portNo, labels);
            }
            if (result) return "亮灯请求成功"; else return "亮灯失败";
        }

        public string turnOffLight(int lightId, byte which, int portNo)
        {
            List<ELight> labels = new List<ELight>();
            ELight lab = new ELight();
            lab.port = portNo;
            lab.which = which;
            lab.lightId = lightId;
            labels.Add(lab);
            // Defaults to true as in turnOnLight, so a missing turnOffLts still reports that the
            // light went off.
            bool result = true;
            if (turnOffLts != null)
            {
                result = turnOffLts(portNo, labels);
            }
            if (result) return "灭灯成功"; else return "灭灯失败";
        }

        /// <summary>
        /// Resolves the desk and scanned barcode to a light through lseeds, then reuses turnOnLight
        /// with that light's id, which and port.
        /// </summary>
        public string turnOnLightByScan(int deskId, string barcode)
        {
            ELight light = lseeds.getLight(deskId, barcode);
            return turnOnLight(light.lightId, light.which, light.port);
        }
    }
}
