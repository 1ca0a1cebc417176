/*
 * Talks to a remote HTTP service and computes the file hashes it is keyed by. Each request object
 * is serialized to JSON with DataContractJsonSerializer, POSTed, and the whole response body is
 * read as text. SendChecks deserializes that text back into FileCheck records, and MainForm
 * matches them to its entries by hash. Failures never throw to the caller: the message goes into
 * the ref error string and the method returns false or null.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;using System.Collections.Generic;
using BrightIdeasSoftware;using System.Drawing;
using System.Security.Cryptography;using System.Web;
using NZBcc;

internal sealed class CheckService
{
	public CheckService()
	{

	}

	string[] serverIds = { "2135000062", "2135000061", "2135000060", "2135000059", "2135000058", "2135000057", "2135000056", "2135000055", "2135000054", "2135000053", "2135000052", "2135000051", "2135000050", "2135000049", "2135000048", "2135000047", "2135000046", "2135000045" };
	/// <summary>
	/// The returned bool only tells whether serializing, sending and reading the reply finished
	/// without an exception.
	/// </summary>
	public static bool SendInfo(InfoWrapper info, ref string error)
	{
		DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(InfoWrapper));
		// This is a process-wide setting: the client no longer sends an Expect: 100-continue
		// header and waits for the server before posting the body.
		ServicePointManager.Expect100Continue = false;
		
		try
		{
			System.IO.MemoryStream stream1 = new System.IO.MemoryStream(10240);
			
			ser.WriteObject(stream1, info);
			
			stream1.Position = 0;
			byte[] data = stream1.ToArray();

            WebRequest webRequest = WebRequest.Create(
              "http://www.service.example/API/Client/InfoWrapper.aspx");
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength has to be set before GetRequestStream, because the body is written in
            // one go from the serialized bytes.
            webRequest.ContentLength = data.Length;
            Stream stream = webRequest.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Flush();
            stream.Close();
            StringBuilder sb = new StringBuilder(10240);
            byte[] buf = new byte[512];
            using (var response = (HttpWebResponse)webRequest.GetResponse())
            {
                Stream stream2 = response.GetResponseStream();
                int count = 0;
                // Read returns 0 only at the end of the stream, so the loop gathers every chunk of
                // the reply.
                do
                {
                    count = stream2.Read(buf, 0, buf.Length);
                    if (count > 0)
                    {
                        sb.Append(Encoding.Default.GetString(buf, 0, count));
                    }
                }
                while (count > 0);
                try
                {
                    stream.Close();
                    stream2.Close();
                }catch(Exception){}
            }
		
			return true;
		}catch(Exception err){
			error = err.Message;
			return false;
		}
	}
	
	/// <summary>
	/// Sends all checks in a single request and returns the server's array. It returns null on any
	/// exception, and also when the reply does not deserialize to a FileCheck[], since the as cast
	/// then yields null.
	/// </summary>
	public static FileCheck[] SendChecks(ref FileCheck[] checks, ref string error)
	{
		DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(FileCheck[]));
		ServicePointManager.Expect100Continue = false;
		
		try
		{
			System.IO.MemoryStream stream1 = new System.IO.MemoryStream(1024*1024);
			ser.WriteObject(stream1, checks);
			
			stream1.Position = 0;
			byte[] data = stream1.ToArray();

            WebRequest webRequest = WebRequest.Create(
              "http://www.service.example/API/Client/GetCheckStats.aspx");
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.ContentLength = data.Length;
            Stream stream = webRequest.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Flush();
            stream.Close();
            StringBuilder sb = new StringBuilder(1024*100);
            byte[] buf = new byte[4096];
            using (var response = (HttpWebResponse)webRequest.GetResponse())
            {
                Stream stream2 = response.GetResponseStream();
                int count = 0;
                do
                {
                    count = stream2.Read(buf, 0, buf.Length);
                    if (count > 0)
                    {
                        sb.Append(Encoding.Default.GetString(buf, 0, count));
                    }
                }
                while (count > 0);
                try
                {
                    stream.Close();
                    stream2.Close();
                }catch(Exception){}
            }
            
            // The collected text is turned back into bytes with the same encoding and rewound, so
            // the same serializer can read it as a FileCheck[].
            buf = Encoding.Default.GetBytes(sb.ToString());
            stream1 = new System.IO.MemoryStream(1024*100);
			stream1.Write(buf, 0, buf.Length);
			stream1.Position = 0;
			FileCheck[] obj = ser.ReadObject(stream1) as FileCheck[];
			return obj;
			
		}catch(Exception err){
			error = err.Message;
			return null;
		}
	}

	/// <summary>
	/// Returns a lowercase hex SHA-384 digest of a fixed prefix followed by the whole file. It
	/// returns string.Empty if the file cannot be opened or read, and MainForm still sends that
	/// empty value as the hash.
	/// </summary>
	internal static string ComputeFileHash(string fullPath)
	{
		SHA384Managed sha = new SHA384Managed();
		FileStream fstrm = null;
		try
		{
			fstrm = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
			MemoryStream mstrm = new MemoryStream();
			byte[] buf = new byte[fstrm.Length];
            System.IO.BinaryReader bnr = new System.IO.BinaryReader(fstrm);

            bnr.Read(buf, 0, (int)fstrm.Length);
            bnr.Close();
            // These eleven constant bytes go in front of the file data. The digest is therefore
            // not the plain SHA-384 of the file, and it matches only hashes computed the same way.
            mstrm.WriteByte((byte)78);
            mstrm.WriteByte((byte)90);
            mstrm.WriteByte((byte)66);
            mstrm.WriteByte((byte)99);
            mstrm.WriteByte((byte)99);
            mstrm.WriteByte((byte)49);
            mstrm.WriteByte((byte)51);
            mstrm.WriteByte((byte)51);
            mstrm.WriteByte((byte)55);
            mstrm.WriteByte((byte)52);
            mstrm.WriteByte((byte)50);
            mstrm.Write(buf, 0, buf.Length);
            mstrm.Position = 0;
			byte[] arr = sha.ComputeHash(mstrm);
			mstrm.Close();
			sha.Clear();
			StringBuilder sb = new StringBuilder(arr.Length);
			// Each of the 48 digest bytes becomes two lowercase hex digits (for example 10 gives
			// "0a"), giving a 96-character string.
			for (int r1 = 0; r1 < arr.Length; r1++)
			{
				sb.Append(arr[r1].ToString("x2"));
			}
			return sb.ToString();
		}catch(Exception)
		{
			if (fstrm != null) fstrm.Close();
			return string.Empty;
		}
	}
}

/// <summary>
/// Pairs a display string with a flag; the constructor sets only Text, so IsEnabled starts false.
/// </summary>
public sealed class TextItem {
	public string Text;
	public bool IsEnabled;
	
	public TextItem(string text) {
		this.Text = text;
	}
}
