/*
 * Wraps an API reply as a result flag, status code, message, parsed JSON and paging counts, either
 * parsed from a reply string or built directly; an empty or unparseable reply becomes code 400
 * with result false.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace apireturn
{
    public class ReturnModel
    {
        public Boolean result;
        public JObject obj;
        public int code;
        public String msg;
        public String jsonstr;
        //分页参数  
        public int pageNum;
        public int total;
        public int pages;
        public ReturnModel(String jsonstr) {
            Debug.WriteLine(jsonstr);
            try
            {
                // A null or empty reply returns early, so jsonstr and obj stay null.
                if (jsonstr == null || "".Equals(jsonstr))
                {
                    this.msg = "链接失败";
                    this.code = 400;
                    this.result = false;
                    return;
                }
                else
                {
                    this.jsonstr = jsonstr;
                }
                
                // The cast throws for a JSON array, and the casts below throw when code or result
                // is missing or not convertible, which sends control to the catch.
                obj = (JObject)JsonConvert.DeserializeObject(jsonstr);
                this.code = (int)obj["code"];
                this.msg = obj["msg"].ToString();
                this.result = (Boolean)obj["result"];
                // Data that is an object with values gives pageNum, total and pages; a missing
                // data field or paging key counts as 0.
                if (obj["data"] is JObject data && data.HasValues)
                {
                    this.pageNum = (int?)data["pageNum"] ?? 0;
                    this.total = (int?)data["total"] ?? 0;
                    this.pages = (int?)data["pages"] ?? 0;
                }
                else
                {
                    this.pageNum = 0;
                    this.total = 0;
                    this.pages = 0;
                }
                
            }
            catch
            {  
                // Only code, msg and result are reset here, so jsonstr and obj may still hold the
                // failed reply.
                this.msg = "链接失败";
                this.code = 400;
                this.result = false;
            }
        }

        /// <summary>
        /// Builds a reply without any JSON, so jsonstr and obj stay null.
        /// </summary>
        public ReturnModel(Boolean result, String msg, int code)
        {
            this.msg = msg;
            this.code = code;
            this.result = result;
            this.pageNum = 0;
            this.total = 0;
            this.pages = 0;
        }
    }
}
