/*
 * Builds a signed, encoded query string from questionnaire fields and opens it in the system
 * browser. ResQuestionnaire copies the fields into a dictionary. PostData sorts them and joins the
 * non-empty pairs, appends a signature from CreateSign, and encodes the whole text as Base64 and
 * then URL-escapes it. OpenUrl prepends the domain.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;
using PelnoLor;
using System.Collections;
using System.Collections.Generic;

public class QuestionnaireSDKManager : MonoBehaviour {
	/**
	* 用户反馈的信息体
	**/
	[Serializable]
	public class QuestionnaireInfo
	{
		public string appid = "106";
		public string qnid = "190";
		public string sid = "2221440004";
		public string sname = "内部开发服";
		public string rid = "role1";
		public string rname = "大神";
		public string timeline = "1507875751";
		public string did = string.Empty;
		public string os = string.Empty;
		public string custom_data = string.Empty;
		public string sign = string.Empty;
	}
	/// <summary>
	/// Opens the URL and does not return it.
	/// </summary>
	public static void ResQuestionnaire(string secretKey,string domain,QuestionnaireInfo _questionnaireInfo)
	{
		IDictionary<String,String> parameters = new Dictionary<String,String>();

		parameters.Add ("appid",_questionnaireInfo.appid);
		parameters.Add ("qnid",_questionnaireInfo.qnid);
		parameters.Add ("sid",_questionnaireInfo.sid);
		parameters.Add ("sname",_questionnaireInfo.sname);
		parameters.Add ("rid",_questionnaireInfo.rid);
		parameters.Add ("rname",_questionnaireInfo.rname);
		parameters.Add ("timeline",_questionnaireInfo.timeline);
		parameters.Add ("did",_questionnaireInfo.did);
		parameters.Add ("os",_questionnaireInfo.os);
		parameters.Add ("custom_data",_questionnaireInfo.custom_data);
		QuestionnaireSign.OpenUrl (secretKey, domain, parameters);
	}

	private class QuestionnaireSign
	{
		public static String OpenUrl(String secretKey,String domain, IDictionary<String,String> param)
		{
			String d = domain + PostData(param, secretKey);
			String url = d;
			Debug.Log("QuestionnaireURL:" + url);

			// The browser is opened before the URL is returned.
			Application.OpenURL (d);

			return url;
		}

		/// <summary>
		/// Sorts the keys and joins the non-empty pairs as key=value with &amp;. It then appends
		/// secretKey directly, with no separator, and returns the lowercase hex MD5. For example,
		/// {b=2, a=1} with key K hashes "a=1&amp;b=2K".
		/// </summary>
		public static String CreateSign(IDictionary<String, String> parameters,String secretKey)
		{
			//sign参数为签名结果不参与签名
			parameters.Remove("sign");
			IDictionary<String,String> sortParams=new SortedDictionary<String, String>(parameters);
			IEnumerator<KeyValuePair<String, String>> iNext=sortParams.GetEnumerator();

			StringBuilder query=new StringBuilder();
			while(iNext.MoveNext())
			{
				String key=iNext.Current.Key;
				String value=iNext.Current.Value;
				if(!string.IsNullOrEmpty(key)&&!string.IsNullOrEmpty(value))
				{
					query.Append(key).Append("=").Append(value).Append("&");
				}

			}
			//去掉最后一个&
			query.Remove(query.Length - 1, 1);
			query.Append(secretKey);

			return UserMd5(query.ToString());
		}
		//用户签名方法
		public static String UserMd5(String str)
		{
			// Hashes the UTF-8 bytes and writes each byte as two lowercase hex digits, giving 32
			// characters.
			String source = str;
			StringBuilder result = new StringBuilder();
			MD5 md5 = MD5.Create();
			byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
			for (int i=0; i<bytes.Length; i++) {
				result.Append(bytes[i].ToString("x2"));   
			}
			return result.ToString();
		}

		/// <summary>
		/// Empty values are left out of both the query and the signature, so the two stay
		/// consistent.
		/// </summary>
		public static String PostData(IDictionary<String, String> parameters,String secretKey)
		{
			StringBuilder query=new StringBuilder();
			bool hasParam=false;
			IDictionary<String,String> sortParams=new SortedDictionary<String, String>(parameters);
			IEnumerator<KeyValuePair<String, String>> iNext=sortParams.GetEnumerator();
			while(iNext.MoveNext())
			{
				String key=iNext.Current.Key;
				String value=iNext.Current.Value;
				if(!string.IsNullOrEmpty(key)&&!string.IsNullOrEmpty(value))
				{
					if(hasParam)
					{
						query.Append("&");
					}
					query.Append(key);
					query.Append("=");
					query.Append(value);
					hasParam=true;
				}
			}
			String sign = CreateSign(parameters, secretKey);

			// The sign pair is appended after the sorted pairs and is not part of the signed text.
			query.Append ("&sign=" + sign);
			Debug.Log("QuestionnaireInfo:" + query.ToString());
			byte[] bytes = Encoding.UTF8.GetBytes (query.ToString());
			//用Base64对参数进行编码
			String base64Str=Convert.ToBase64String(bytes);
			// Base64 can contain +, / and =, so it is escaped before being placed in the URL.
			String res=WWW.EscapeURL(base64Str);
			return res;
		}

	}
}
