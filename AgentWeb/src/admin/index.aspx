<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Collections" %>
<%@ Import Namespace="AgentWeb" %>
<script runat="server">
    // Each job of AgentWeb through its classes, by ?job=... and the values it names; it prints what
    // they return. It sits one folder below the root, as dbBase finds the database at ../db/.
    static readonly string[] contactKeys = { "name", "name_M", "org_name", "org_name_m", "street", "street_m", "city", "province", "country", "pc", "voice", "fax", "email" };
    static readonly string[] contactColumns = { "name", "mname", "org", "morg", "street", "street1", "city", "sp", "cc", "pc", "voice", "fax", "email" };

    string Q(string key) { return Request.QueryString[key]; }
    OleDbConnection Conn() { return new dbBase().setConnect(); }
    void Line(object key, object value) { Response.Write(HttpUtility.HtmlEncode(key + ": " + value) + "\n"); }
    void Show(DataTable t) { foreach (DataRow r in t.Rows) Line("row", string.Join(" | ", r.ItemArray)); }
    void Show(Hashtable h) { foreach (DictionaryEntry e in h) Line(e.Key, e.Value); }
    void Show(OleDbDataReader r, params string[] names)
    {
        while (r.Read()) foreach (string n in names) Line(n, r[n]);
        r.Close();
    }
    void Fill(dbGlobal t, string[] keys) { foreach (string k in keys) t.setKeys(k, Q(k) ?? ""); }

    dbGlobal Table(string name)
    {
        switch (name)
        {
            case "Manager": return new Manager();
            case "Users": return new Users();
            case "Contact": return new tableContact();
            case "G_Contact": return new domainContact();
            case "G_register": return new tableDomain();
            case "Email": return new tableEmail();
            case "Category": return new Category();
            case "Product": return new Product();
            case "Account": return new Account();
        }
        throw new ArgumentException("no table " + name);
    }

    void Run()
    {
        string id = Q("id");
        switch (Q("job"))
        {
            case "signin":
                bool ok = new Manager().AdminCheck(Q("name"), Q("pwd"));
                Line("signed in", ok);
                if (ok) Show(new Manager().getAdminInfo(Q("name")), "adminID", "Flag");
                break;
            case "password":
                Line("changed", new Manager().modifyPass(id, Q("old"), Q("new")));
                break;
            case "adduser":
                tableContact contact = new tableContact();
                Fill(contact, contactKeys);
                contact.ContactFormateDate();
                contact.savehash(Conn());
                Users user = new Users();
                user.setKeys("UserPwd", user.Security(Q("pwd") ?? ""));
                user.setKeys("spacle", Q("hint") ?? "");
                user.savehash(Conn());
                contact.UpdateUser();
                user.UpdateContact();
                user.getLastUserInfo();
                Line("UserID", user.UserLoginID);
                break;
            case "user":
                Users u = new Users();
                Line("signed in", u.UserCheck(id, Q("pwd") ?? ""));
                Line("has contact", u.checkcontact(id));
                Show(u.getUserInfo(id), "userid", "name", "city", "email", "intMoney");
                Show(u.UserInfo(id), "spacle");
                break;
            case "users":
                Show((Q("kw") == null ? new Users().allUserInfo() : new Users().allUserInfo(Q("kw"))).Tables[0]);
                break;
            case "userpassword":
                Line("changed", new Users().modifyPass(id, Q("old"), Q("new")));
                break;
            case "mail":
                new Users().sendEmail(Q("to"), Q("body"));
                Line("sent", Q("to"));
                break;
            case "catalogue":
                Product p = new Product();
                Show(p.GetCategory());
                Show(p.GetProductInfo(Q("category")));
                Show(new tableDomain().GetDomainInfo());
                Show(new tableEmail().getProEmailInfo().Tables[0]);
                Show(p.bindHostList(), "ProductID", "chrProduct");
                break;
            case "product":
                Show(new Product().getProductInfo(id), "ProductID", "chrProduct", "chrCategory", "Price", "RemoteID");
                break;
            case "delproduct":
                new Product().DelProduct(id);
                Line("deleted", id);
                break;
            case "orderdomain":
                tableDomain order = new tableDomain();
                Fill(order, new[] { "UserID", "chrdomain", "chrNS1", "chrNS2", "period" });
                order.setKeys("exdate", DateTime.Today.AddYears(int.Parse(Q("period"))).ToString("yyyy-MM-dd"));
                order.savehash(Conn());
                foreach (string type in new[] { "registrant", "admin" })
                {
                    domainContact c = new domainContact();
                    Fill(c, contactKeys);
                    c.ContactFormateDate();
                    c.savehash(Conn());
                    if (type == "registrant") c.updateDomainRegID(null); else c.updateDomainAdminID(null);
                }
                Show(order.getLastDomainInfo(), "resgisID", "chrdomain", "exdate", "state");
                break;
            case "activatedomain":
                Line("answer", new DomainClient().ActiveDomain(id));
                Line("registered", new tableDomain().checkActive(id));
                break;
            case "renewdomain":
                Line("answer", new DomainClient().Renew(id, Q("years")));
                Show(new tableDomain().domaininfo(id), "exdate", "period");
                break;
            case "ns":
                Line("answer", new DomainClient().updateNS(id, Q("ns1"), Q("ns2")));
                break;
            case "domaincontact":
                DomainClient client = new DomainClient();
                domainContact local = new domainContact();
                foreach (string k in contactColumns)
                    if (Q(k) != null) { client.setContactInfo(k, Q(k)); local.setCT(k, Q(k)); }
                bool changed = client.updateRemoteContact(Q("type"), id);
                Line("changed at the registrar", changed);
                if (changed) local.upDateContact(Conn(), id, Q("type"));
                Show(Q("type") == "admin" ? new DomainClient().getAdminRemotContact(id) : new DomainClient().getRegistRemotContact(id));
                break;
            case "domain":
                Show(new tableDomain().domaininfo(id), "resgisID", "UserID", "chrdomain", "chrNS1", "chrNS2", "period", "exdate", "state");
                Show(new domainContact().getContactInfo(Q("type") ?? "registrant", id), "ContactID", "RemoteID", "name", "email");
                Show(new DomainClient().getRemotDomainInfo(id));
                break;
            case "domains":
                Show(new tableDomain().getDomain(Q("kw") ?? "", 2).Tables[0]);
                break;
            case "ordermail":
                tableEmail mail = new tableEmail();
                Fill(mail, new[] { "UserID", "chrDomain", "period", "ProductID" });
                mail.savehash(Conn());
                Show(mail.getLastEmailInfo(), "EmailID", "chrDomain", "state");
                break;
            case "activatemail":
                string domain = null, period = null, product = null;
                OleDbDataReader r = new tableEmail().EmailInfo(id);
                while (r.Read()) { domain = r["chrDomain"].ToString(); period = r["period"].ToString(); product = r["ProductID"].ToString(); }
                r.Close();
                EmailClient ec = new EmailClient();
                Line("answer", ec.activeEmail(id, domain, Q("pwd"), ec.tt(product), period));
                break;
            case "renewmail":
                Line("answer", new EmailClient().Renew(id, Q("years")));
                Show(new tableEmail().EmailInfo(id), "exdate", "period");
                break;
            case "mailbox":
                Show(new tableEmail().EmailInfo(id), "EmailID", "UserID", "chrDomain", "IDEmail", "serverName", "exdate", "period", "state");
                Show(new EmailClient().getRemotEmailInfo(id));
                break;
            case "mailboxes":
                Show(new tableEmail().getEmailInfo(Q("kw") ?? "", 2).Tables[0]);
                break;
            case "load":
                dbGlobal t = Table(Q("table"));
                t.init(Conn(), id);
                Show(t.table());
                break;
            case "save":
                dbGlobal s = Table(Q("table"));
                if (id != null) s.init(Conn(), id);
                foreach (string k in Request.QueryString)
                    if (k != "job" && k != "table" && k != "id") s.setKeys(k, Q(k));
                s.savehash(Conn());
                Line("saved", Q("table"));
                break;
            case "delete":
                dbGlobal d = Table(Q("table"));
                d.init(Conn(), id);
                d.DeleteHash(Conn());
                Line("deleted", id);
                break;
            default:
                Response.Write(HttpUtility.HtmlEncode(@"jobs (?job=... and its values):
manager         signin&name=admin&pwd=admin    password&id=1&old=admin&new=...
customers       adduser&pwd=&hint=&" + string.Join("=&", contactKeys) + @"=
                user&id=&pwd=    users[&kw=]    userpassword&id=&old=&new=    mail&to=&body=
catalogue       catalogue[&category=name]    product&id=    delproduct&id=
                (add a category or product with save&table=Category|Product&column=value...)
domain orders   orderdomain&UserID=&chrdomain=&chrNS1=&chrNS2=&period=&name=&... (contact as adduser)
                activatedomain&id=    renewdomain&id=&years=    ns&id=&ns1=&ns2=
                domaincontact&id=&type=registrant|admin&" + string.Join("=&", contactColumns) + @"=
                domain&id=[&type=admin]    domains[&kw=]
mailbox orders  ordermail&UserID=&chrDomain=&period=&ProductID=    activatemail&id=&pwd=
                renewmail&id=&years=    mailbox&id=    mailboxes[&kw=]
records         load&table=&id=    save&table=[&id=]&column=value...    delete&table=&id=
                tables: Manager Users Contact G_Contact G_register Email Category Product Account
"));
                break;
        }
    }
</script>
<html>
<head><title>AgentWeb</title></head>
<body>
<pre><% try { Run(); } catch (Exception ex) { Line("error", ex.Message); } %></pre>
</body>
</html>
