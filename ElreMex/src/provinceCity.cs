/*
 * An ASP.NET control that renders a province drop-down list and a city drop-down list whose cities
 * are filled in the browser. The server fills only the province list (in DataBind) and gives the
 * city list a single placeholder. A shared script block maps each province name to its cities and
 * rebuilds the city list whenever the province changes. On render, inline script reapplies the
 * province and city values given through the property setters. On postback, the province is read
 * from the server list and the city is read from the raw form data.
 */
using System;  
using System.Web;  
using System.Web.UI;  
using System.Web.UI.WebControls;  
namespace ElreMex
{
public class provinceCity : System.Web.UI.WebControls.WebControl,System.Web.UI.INamingContainer
{
  /// <summary>
  /// Holds only the value to preselect in the browser during Render. The getter does not read it.
  /// </summary>
  private string strProvince=string.Empty;
  public string ProvinceText
        {
            get{
                // Works because the province items are added on the server and their values match
                // the posted value.
                return ddlProvince.SelectedValue;
            }
            set{strProvince=value;}
        }
        private string strCity=string.Empty;
        public string CityText
        {
            get{
                // The city options exist only in the browser, so the server list holds just the
                // placeholder and cannot match the posted city. The posted value is read directly,
                // keyed by the child list's name, which is UniqueID plus "$City". The result is
                // null if nothing was posted under that name.
                return HttpContext.Current.Request.Form[this.UniqueID+"$City"];
            }
            set{strCity=value;}
        }
  private DropDownList ddlProvince=new DropDownList();
        private DropDownList ddlCity=new DropDownList();
        /// <summary>
        /// Map keys must equal the province item values added in DataBind, because set_city looks
        /// up province.value. Provinces with no entry, and the empty placeholder value, hit the
        /// undefined check and leave only the placeholder. Setting city.length=1 keeps the first
        /// option, so new cities start at index 1. setCurrentOption selects the first option whose
        /// text matches and returns its index.
        /// </summary>
        private const string MOUSE_SCRIPT="<script language=javascript>\n" +  
        "cities = new Object();" +  
        
"cities['北京市']=new Array('北京市区', '北京市辖区');"+  
 "cities['上海市']=new Array('上海市区', '上海市辖区');" +  
"cities['天津市']=new Array('天津市区', '天津市辖区');"+  
"cities['重庆市']=new Array('重庆市区', '重庆市辖区');"+  
"cities['河北省']=new Array('石家庄', '张家口市', '承德市', '秦皇岛市', '唐山市', '廊坊市', '保定市', '沧州市', '衡水市', '邢台市', '邯郸市');" +  
"cities['山西省']=new Array('太原市', '大同市', '朔州市', '阳泉市', '长治市', '晋城市', '忻州地区', '吕梁地区', '晋中市', '临汾地区', '运城地区');" +  
"cities['辽宁省']=new Array('沈阳市', '朝阳市', '阜新市', '铁岭市', '抚顺市', '本溪市', '辽阳市', '鞍山市', '丹东市', '大连市', '营口市', '盘锦市', '锦州市', '葫芦岛市');" +  
"cities['吉林省']=new Array('长春市', '白城市', '松原市', '吉林市', '四平市', '辽源市', '通化市', '白山市', '延边朝鲜族自治州');" +  
"cities['黑龙江省']=new Array('哈尔滨市', '齐齐哈尔市', '黑河市', '大庆市', '伊春市', '鹤岗市', '佳木斯市', '双鸭山市', '七台河市', '鸡西市', '牡丹江市', '绥化市', '大兴安');" +  
"cities['江苏省']=new Array('南京市', '徐州市', '连云港', '宿迁市', '淮安市', '盐城市', '扬州市', '泰州市', '南通市', '镇江市', '常州市', '无锡市', '苏州市');" +  
"cities['浙江省']=new Array('杭州市', '湖州市', '嘉兴市', '舟山市', '宁波市', '绍兴市', '金华市', '台州市', '温州市', '丽水地区');" +  
"cities['安徽省']=new Array('合肥市', '宿州市', '淮北市', '阜阳市', '蚌埠市', '淮南市', '滁州市', '马鞍山市', '芜湖市', '铜陵市', '安庆市', '黄山市', '六安市', '巢湖市', '池州地区', '宣城地区');" +  
"cities['福建省']=new Array('福州市', '南平市', '三明市', '莆田市', '泉州市', '厦门市', '漳州市', '龙岩市', '宁德市');" +  
"cities['江西省']=new Array('南昌市', '九江市', '景德镇市', '鹰潭市', '新余市', '萍乡市', '赣州市', '上饶地区', '抚州地区', '宜春地区', '吉安地区');" +  
"cities['山东省']=new Array('济南市', '聊城市', '德州市', '东营市', '淄博市', '潍坊市', '烟台市', '威海市', '青岛市', '日照市', '临沂市', '枣庄市', '济宁市', '泰安市', '莱芜市', '滨州地区', '菏泽地区');" +  
"cities['河南省']=new Array('郑州市', '三门峡市', '洛阳市', '焦作市', '新乡市', '鹤壁市', '安阳市', '濮阳市', '开封市', '商丘市', '许昌市', '漯河市', '平顶山市', '南阳市', '信阳市', '省直辖行政单位', '周口地区', '驻马店地区');" +  
"cities['湖北省']=new Array('武汉市', '十堰市', '襄攀市', '荆门市', '孝感市', '黄冈市', '鄂州市', '黄石市', '咸宁市', '荆州市', '宜昌市', '省直辖行政单位', '恩施土家族苗族自治州', '襄樊市');" +  
"cities['湖南省']=new Array('长沙市', '张家界市', '常德市', '益阳市', '岳阳市', '株洲市', '湘潭市', '衡阳市', '郴州市', '永州市', '邵阳市', '怀化市', '娄底市', '湘西土家族苗族自治州');" +  
"cities['广东省']=new Array('广州市', '清远市', '韶关市', '河源市', '梅州市', '潮州市', '汕头市', '揭阳市', '汕尾市', '惠州市', '东莞市', '深圳市', '珠海市', '江门市', '佛山市', '肇庆市', '云浮市', '阳江市', '茂名市', '湛江市');" +  
"cities['海南省']=new Array('海口市', '三亚市', '省直辖行');" +  
"cities['四川省']=new Array('成都市', '广元市', '绵阳市', '德阳市', '南充市', '广安市', '遂宁市', '内江市', '乐山市', '自贡市', '泸州市', '宜宾市', '攀枝花市', '巴中地区', '达川市', '资阳地区', '眉山地区', '雅安地区', '阿坝藏族羌族自治州', '甘孜藏族自治州', '凉山彝族自治州');" +  
"cities['贵州省']=new Array('贵阳市', '六盘水市', '遵义市', '毕节地区', '铜仁地区', '安顺地区', '黔东南苗族侗族自治地区', '黔南布依族苗族自治区', '黔西南布依族苗族自治州');" +  
"cities['云南省']=new Array('昆明市', '曲靖市', '玉溪市', '丽江地区', '昭通地区', '思茅地区', '临沧地区', '保山地区', '德宏傣族景颇族自治州', '怒江僳僳族自治州', '迪庆藏族自治州', '大理白族自治州', '楚雄彝族自治州', '红河哈尼族自治州', '文山壮族自治州', '西双版纳傣族自治州');" +  
"cities['陕西省']=new Array('西安市', '延安市', '铜川市', '渭南市', '咸阳市', '宝鸡市', '汉中市', '榆林市', '商洛地区', '安康地区');" +  
"cities['甘肃省']=new Array('兰州市', '嘉峪关市', '金昌市', '白银市', '天水市', '酒泉地区', '张掖地区', '武威地区', '庆阳地区', '平凉地区', '定西地区', '陇南地区', '临夏回族自治州', '甘南藏族自治州');" +  
"cities['青海省']=new Array('西宁市', '海东地区', '西宁市', '海北藏族', '海南藏族', '黄南藏族', '果洛藏族', '玉树藏族', '海西蒙古');" +  
"cities['内蒙古自治区']=new Array('呼和浩特', '包头市', '乌海市', '赤峰市', '呼伦贝尔盟', '兴安盟', '哲里木盟', '锡林郭勒盟', '乌兰察布盟', '鄂尔多斯市', '巴彦淖尔盟', '阿拉善盟');" +  
"cities['广西壮族自治区']=new Array('南宁市', '桂林市', '柳州市', '梧州市', '贵港市', '玉林市', '钦州市', '北海市', '防城港市', '南宁地区', '百色地区', '河池地区', '柳州地区', '贺州地区');" +  
"cities['西藏自治区']=new Array('拉萨市', '那曲地区', '昌都地区', '林芝地区', '山南地区', '日喀则', '阿里地区');" +  
"cities['宁夏回族自治区']=new Array('银川市', '石嘴山市', '吴忠市', '固原地区');" +  
"cities['新疆维吾尔自治区']=new Array('乌鲁木齐市', '克拉玛依市', '自治区直辖行政单位', '喀什地区', '阿克苏地区', '和田地区', '吐鲁番地区', '哈密地区', '克孜勒苏柯尔克孜', '博尔塔拉蒙古自治州', '昌吉回族自治州', '巴音郭楞蒙古自治州', '伊犁哈萨克自治州', '伊犁地区', '塔城地区', '阿勒泰地区');" +  
"function set_city(province, city)"+
"{var pv, cv;" +  
"var i, ii;" +  
"pv=province.value;" +  
"cv=city.value;" +  
"city.length=1;" +  
"if(pv=='0') return;" +  
"if(typeof(cities[pv])=='undefined') return;" +  
"for(i=0; i<cities[pv].length; i++){" +  
"   ii = i+1;" +  
" city.options[ii] = new Option();" +  
"city.options[ii].text = cities[pv][i];" +  
"city.options[ii].value = cities[pv][i];" +  
"}} " +  
"function setCurrentOption(selectObj,optionsText){"+
"for(var i=0;i<selectObj.options.length;i++){ if(selectObj.options[i].text==optionsText){selectObj.options[i].selected=true; return i; } }" +  
"}</script>\n"+  
"<!--provinceCity for VS2005 & VS2008  Copyright:2010-2015 (www.webcontrols.example) -->";
  protected override void OnPreRender(EventArgs e)
        {
            // Registering under a fixed key means several instances on one page share a single
            // copy of the map and functions.
            if(!this.Page.IsClientScriptBlockRegistered("mousescript"))
            {this.Page.RegisterClientScriptBlock("mousescript",MOUSE_SCRIPT);
            }
base.OnPreRender (e);
        }
  protected override void Render(HtmlTextWriter writer)
        {
            this.EnsureChildControls();
            base.Render (writer);
            // The script is written after base.Render so that both select elements already exist
            // when getElementById runs. The order matters: the province is chosen first, set_city
            // then builds the city options from it, and only then can the city text be matched.
            writer.Write("<script>setCurrentOption(document.getElementById('"+
                this.ClientID+ "_Province'),'"+EncodeScriptString(strProvince)+ "');"+
                "set_city(document.getElementById('"+this.ClientID+ "_Province'), document.getElementById('"+this.ClientID+ "_City'));"+
                "setCurrentOption(document.getElementById('"+this.ClientID+ "_City'),'"+EncodeScriptString(strCity)+"');</script>"); 
        }
  private static string EncodeScriptString(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\'' || c == '"' || c == '\\' || c == '<' || c == '>' || c == '&' || c < ' ' || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
  protected override void CreateChildControls()
        {
            this.EnsureChildControls();
            base.CreateChildControls ();
            CreateControls();
        }
  /// <summary>
  /// The page must call this for the lists to have any items, because nothing else adds them. Items
  /// are appended, not replaced, so each further call adds the whole list again. The call does not
  /// reach base.DataBind.
  /// </summary>
  public override void DataBind()
        {
            this.EnsureChildControls();
            // The city element's id is built from ClientID plus "_City", so it depends on the ID
            // set in CreateControls.
            ddlProvince.Attributes.Add("onchange"," set_city(this, document.getElementById('"+this.ClientID+ "_City'));");
            // An empty value lets an unchosen province post an empty string, and the script finds
            // no cities for it.
            ddlProvince.Items.Add(new ListItem("请选择省份",""));
ddlProvince.Items.Add(new ListItem("北京市","北京市"));
ddlProvince.Items.Add(new ListItem("上海市","上海市"));
ddlProvince.Items.Add(new ListItem("天津市","天津市"));
ddlProvince.Items.Add(new ListItem("重庆市","重庆市"));
ddlProvince.Items.Add(new ListItem("河北省","河北省"));
ddlProvince.Items.Add(new ListItem("山西省","山西省"));
ddlProvince.Items.Add(new ListItem("辽宁省","辽宁省"));
ddlProvince.Items.Add(new ListItem("吉林省","吉林省"));
ddlProvince.Items.Add(new ListItem("黑龙江省","黑龙江省"));
ddlProvince.Items.Add(new ListItem("江苏省","江苏省"));
ddlProvince.Items.Add(new ListItem("浙江省","浙江省"));
ddlProvince.Items.Add(new ListItem("安徽省","安徽省"));
ddlProvince.Items.Add(new ListItem("福建省","福建省"));
ddlProvince.Items.Add(new ListItem("江西省","江西省"));
ddlProvince.Items.Add(new ListItem("山东省","山东省"));
ddlProvince.Items.Add(new ListItem("河南省","河南省"));
ddlProvince.Items.Add(new ListItem("湖北省","湖北省"));
ddlProvince.Items.Add(new ListItem("湖南省","湖南省"));
ddlProvince.Items.Add(new ListItem("广东省","广东省"));
ddlProvince.Items.Add(new ListItem("海南省","海南省"));
ddlProvince.Items.Add(new ListItem("四川省","四川省"));
ddlProvince.Items.Add(new ListItem("贵州省","贵州省"));
ddlProvince.Items.Add(new ListItem("云南省","云南省"));
ddlProvince.Items.Add(new ListItem("陕西省","陕西省"));
ddlProvince.Items.Add(new ListItem("甘肃省","甘肃省"));
ddlProvince.Items.Add(new ListItem("青海省","青海省"));
ddlProvince.Items.Add(new ListItem("内蒙古自治区","内蒙古自治区"));
ddlProvince.Items.Add(new ListItem("广西壮族自治区","广西壮族自治区"));
ddlProvince.Items.Add(new ListItem("西藏自治区","西藏自治区"));
ddlProvince.Items.Add(new ListItem("宁夏回族自治区","宁夏回族自治区"));
ddlProvince.Items.Add(new ListItem("新疆维吾尔自治区","新疆维吾尔自治区"));
ddlProvince.Items.Add(new ListItem("台湾","台湾"));
ddlProvince.Items.Add(new ListItem("香港","香港"));
ddlProvince.Items.Add(new ListItem("澳门","澳门"));
// This is the only item the city list gets on the server. The option at index 0 is kept by
// set_city's length=1 reset.
ddlCity.Items.Add(new ListItem("请选择城市",""));    
        
        }
  private void CreateControls()
        {
            // Render, DataBind and CityText rely on these two IDs. Under INamingContainer they
            // become ClientID_Province and ClientID_City in the browser and UniqueID$City in the
            // form, so renaming them breaks those lookups.
            ddlProvince.ID="Province";
            ddlCity.ID="City";
            
            this.Controls.Add(ddlProvince);
            this.Controls.Add(ddlCity);
        }
}
}
