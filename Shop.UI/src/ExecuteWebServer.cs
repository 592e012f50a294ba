/*
 * Builds a callable client for a SOAP web service at runtime. The constructor downloads the
 * service's WSDL, generates C# proxy code for it in the given namespace, compiles that code in
 * memory and creates one instance of the named proxy class. ExecutMethod then finds a method on
 * that instance by name and invokes it with the supplied arguments. The proxy type and instance
 * are the only state the two members share, so the constructor must have succeeded before
 * ExecutMethod is used.
 */
using System;
using System.Linq;
using System.Web;
using Microsoft.CSharp;
using System.IO;
using System.Net;
using System.Web.Services.Description;
using System.CodeDom;
using System.CodeDom.Compiler;

using System.Reflection;

namespace Shop.UI
{
    /// <summary>
    /// 类名：ExecuteWebServer
    /// 功能：调用哪台机器上的那个Webservice类的哪个方法
    /// 详细：（实际操作中可以把执行某个类的语句写成方法。需要执行某个类时，只需调用该类的方法）
    /// </summary>
    public class ExecuteWebServer
    {
        /// <summary>
        /// Proxy type and its instance, set once by the constructor and read by every ExecutMethod
        /// call.
        /// </summary>
        private Type t;
        private object obj;
        public ExecuteWebServer(string strServerUrl, string strNamespace, string strClassName)
        {
            try
            {
                WebClient wc = new WebClient();
                // Appending ?WSDL to the service address asks the service for its description,
                // which is parsed directly from the response stream.
                Stream stream = wc.OpenRead(strServerUrl + "?WSDL");
                ServiceDescription sd = ServiceDescription.Read(stream);
                ServiceDescriptionImporter sdi = new ServiceDescriptionImporter();
                sdi.AddServiceDescription(sd, "", "");
                CodeNamespace cn = new CodeNamespace(strNamespace);
                //生成客户端代理类代码
                CodeCompileUnit ccu = new CodeCompileUnit();
                ccu.Namespaces.Add(cn);
                // Import writes the generated proxy types into cn, which is already inside ccu, so
                // compiling ccu compiles them.
                sdi.Import(cn, ccu);
                CSharpCodeProvider csc = new CSharpCodeProvider();
                //设定编译参数
                ICodeCompiler icc = csc.CreateCompiler();
                CompilerParameters cplist = new CompilerParameters();
                cplist.GenerateExecutable = false;
                // The assembly exists only in memory, so CompiledAssembly below is loaded without
                // a file on disk.
                cplist.GenerateInMemory = true;
                cplist.ReferencedAssemblies.Add("System.dll");
                cplist.ReferencedAssemblies.Add("System.XML.dll");
                cplist.ReferencedAssemblies.Add("System.Web.Services.dll");
                cplist.ReferencedAssemblies.Add("System.Data.dll");
                //编译代理类
                CompilerResults cr = icc.CompileAssemblyFromDom(cplist, ccu);
                if (true == cr.Errors.HasErrors)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (CompilerError ce in cr.Errors)
                    {
                        sb.Append(ce.ToString());
                        sb.Append(System.Environment.NewLine);
                    }
                    throw new Exception(sb.ToString());
                }
                //生成代理实例，并调用方法
                Assembly assembly = cr.CompiledAssembly;
                // The class name is matched case-insensitively, and GetType throws when no such
                // type exists, which lands in the catch below.
                t = assembly.GetType(strNamespace + "." + strClassName, true, true);
                obj = Activator.CreateInstance(t);
            }
            catch
            {
                // Every failure above, including the joined compiler errors, reaches callers only
                // as this fixed message.
                throw new Exception("网店链接出错");
            }
        }
        /// <summary>
        /// 调用代理实例的指定方法，返回结果的字符串形式
        /// </summary>
        /// <param name="strMethodName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public object ExecutMethod(string strMethodName, object[] args)
        {
            try
            {

                MethodInfo mi = t.GetMethod(strMethodName);

                // A null result becomes an empty string and any other result becomes its ToString
                // text, so callers always receive a string despite the object return type.
                return (mi.Invoke(obj, args) ?? "").ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
