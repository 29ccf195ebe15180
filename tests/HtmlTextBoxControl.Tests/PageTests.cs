/*
 * Integration tests that fetch and post back pages of a running HtmlTextBox host over HTTP, then
 * check the returned HTML with plain string and regex matching. Get fetches a page. Post rebuilds
 * a multipart postback from the hidden fields and editor textareas scraped from an earlier fetch,
 * so each postback needs the page text from a prior Get. TextOf, Part, Count and UploadFields cut
 * pieces out of the response. All tests share one static client, whose base address comes from
 * HTB_URL or falls back to a local address.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace HtmlTextBoxControl.Tests
{
	/// <summary>
	/// 经真实宿主（tests/run 启动的 nginx 与 mono-fastcgi-server4）以 HTTP 请求示例页与测试页。
	/// </summary>
	public class PageTests
	{
		/// <summary>
		/// Relative paths such as "/tests/Modes.aspx" resolve against BaseAddress.
		/// </summary>
		static readonly HttpClient Http=new HttpClient{BaseAddress=new Uri(Environment.GetEnvironmentVariable("HTB_URL") ?? "http://127.0.0.1:8080/")};

		static string Get(string path)
		{
			// Blocks on Result; a non-success status makes GetStringAsync throw, which fails the
			// test.
			return Http.GetStringAsync(path).Result;
		}

		/// <summary>
		/// 回发页面的表单：隐藏字段与编辑器的文本框照原样，再加上给定的字段（string 或 (文件名, 类型, 内容)）。
		/// </summary>
		static string Post(string path,string page,params (string name,object value)[] fields)
		{
			var form=new MultipartFormDataContent();
			// Only hidden inputs whose attributes appear in the exact order name, id, value are
			// matched; values are HTML-decoded so the server gets back what it rendered.
			foreach(Match m in Regex.Matches(page,"<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				form.Add(new StringContent(HttpUtility.HtmlDecode(m.Groups[2].Value)),m.Groups[1].Value);
			// A textarea is copied only when the caller supplies no field of the same name, so a
			// given field replaces the rendered text instead of being sent twice.
			foreach(Match m in Regex.Matches(page,"<textarea name='([^']*)'[^>]*>([^<]*)</textarea>"))
				if(!fields.Any(f => f.name==m.Groups[1].Value))
					form.Add(new StringContent(HttpUtility.HtmlDecode(m.Groups[2].Value)),m.Groups[1].Value);
			foreach(var f in fields)
			{
				// A value of exactly (string, string, byte[]) is a file: file name, content type
				// and bytes. Any other value is cast to string, which throws if it is not one.
				if(f.value is ValueTuple<string,string,byte[]> file)
				{
					var content=new ByteArrayContent(file.Item3);
					content.Headers.ContentType=new MediaTypeHeaderValue(file.Item2);
					form.Add(content,f.name,file.Item1);
				}
				else
					form.Add(new StringContent((string)f.value),f.name);
			}
			var response=Http.PostAsync(path,form).Result;
			// The response body is the failure message, so a server error page shows up in the
			// test output.
			Assert.True(response.IsSuccessStatusCode,response.Content.ReadAsStringAsync().Result);
			return response.Content.ReadAsStringAsync().Result;
		}

		/// <summary>编辑器 id 的文本框里的 Text。</summary>
		static string TextOf(string page,string editor)
		{
			// The capture stops at the first '<', which works because the textarea content is
			// HTML-encoded; a missing editor yields "".
			return HttpUtility.HtmlDecode(Regex.Match(page,"<textarea name='"+editor+"_InnerHtml'[^>]*>([^<]*)<").Groups[1].Value);
		}

		/// <summary>某个 HtmlTextBox 呈现的部分。</summary>
		static string Part(string page,string id)
		{
			// If the id is absent, start is -1 and the following IndexOf throws, failing the test
			// instead of returning the wrong slice.
			int start=page.IndexOf("<span id=\""+id+"\"");
			return page.Substring(start,page.IndexOf("<!--  HtmlTextBox1.0",start)-start);
		}

		static int Count(string text,string what)
		{
			// Escape makes characters like '(' in HTB_Cmd( count literally; matches do not
			// overlap.
			return Regex.Matches(text,Regex.Escape(what)).Count;
		}

		static (string file,string button) UploadFields(string page,string box)
		{
			// Both names must start with box followed by '$'. The button is found by its value 上传.
			// An absent control gives "".
			return (Regex.Match(page,"<input name=\"("+box+"\\$[^\"]*)\" type=\"file\"").Groups[1].Value,
				Regex.Match(page,"name=\"("+box+"\\$[^\"]*)\" value=\"上传\"").Groups[1].Value);
		}

		[Fact]
		public void ExamplePageRendersBothEnableAllToolbarsAboveTheEditorWithTheDefaultStyle()
		{
			string page=Get("/");
			string editor=Part(page,"Editor");
			Assert.Equal(2,Count(editor,"class='HtmlTextbox-Toolbar'"));
			// The two toolbars hold 22 and 15 cells, 37 in all.
			Assert.Equal(22+15,Count(editor,"class='HtmlTextbox-ToolbarCell'"));
			Assert.True(editor.IndexOf("title='左对齐'")>editor.IndexOf("title='字号'"));
			// Index comparisons check that the alignment buttons follow the font-size control and
			// that the iframe comes after the last toolbar.
			Assert.True(editor.IndexOf("<iframe")>editor.IndexOf("title='源代码'"));
			Assert.Contains("src='images/htmlTextBox/Bold.gif' title='粗体' onclick=\"HTB_Cmd( Editor_Editor , 'Bold' )\"",editor);
			Assert.Contains("HTB_CmdDialog( Editor_Editor , 'ForeColor' ,'images/htmlTextBox/selcolor.htm','220px','220px' )",editor);
			Assert.Equal(1,Count(page,"<style>"));
			Assert.Contains("#ece9d8 url(images/htmlTextBox/toolbar.gif)",page);
			Assert.Equal("<p>你好，HtmlTextBox！</p>",TextOf(page,"Editor_Editor"));
		}

		[Fact]
		public void EachConfigModeRendersItsToolbars()
		{
			string page=Get("/tests/Modes.aspx");
			Assert.Equal(25,Count(Part(page,"D"),"class='HtmlTextbox-ToolbarCell'"));
			Assert.Equal(3,Count(Part(page,"M"),"class='HtmlTextbox-ToolbarCell'"));

			string configString=Part(page,"C");
			Assert.Equal(2,Count(configString,"class='HtmlTextbox-Toolbar'"));
			Assert.Contains("title='粗体' onclick=\"HTB_Cmd( C_Editor , 'Bold' )\"",configString);
			Assert.Contains("src='images/htmlTextBox/Foo.gif' title='Foo' onclick=\"HTB_Cmd( C_Editor , 'Foo' )\"",configString);
			Assert.Contains("HTB_CmdWithParam( C_Editor , 'forecolor'",configString);
			// The background-color list starts with a blank placeholder option before the first
			// colour.
			Assert.Contains("<option value=\"      \" >背景色</option><option value=\"#000000\"",configString);

			string only=Part(page,"O");
			Assert.DoesNotContain("HtmlTextbox-Toolbar",only);
			Assert.Contains("<iframe class='HtmlTextbox-Body' scrolling=auto name='O_Editor'",only);

			string none=Part(page,"N");
			Assert.Equal(1,Count(none,"class='HtmlTextbox-Toolbar'"));
			Assert.Contains("title='加粗' onclick=\"HTB_Cmd( N_Editor , 'Bold' )\"",none);
			Assert.Contains("<select title='大小' id='N_ctl02' onchange=\"HTB_CmdWithParam( N_Editor , 'fontsize'",none);
			Assert.Contains("name='N_Editor'",none);
			// Searched in the whole page rather than in part N.
			Assert.Contains("src='images/htmlTextBox/Italic.gif' title='' onclick=\"HTB_Cmd( N_Editor , 'Italic' )\"",page);
		}

		[Fact]
		public void StyleIsRegisteredOncePerPageWithItsResourcePathAndNotForNone()
		{
			string page=Get("/tests/Modes.aspx");
			Assert.Equal(1,Count(page,"<style>"));
			Assert.Contains(".HtmlTextbox-Toolbar{background:#c4daf5 url(res/toolbar.gif);",page);
			Assert.DoesNotContain("<style>",Get("/tests/NoStyle.aspx"));
		}

		[Fact]
		public void TextPostedFromTheEditorComesBackInText()
		{
			string page=Post("/",Get("/"),("Editor_Editor_InnerHtml","<p>改过的<b>内容</b></p>"),("Submit","提交"));
			// The posted HTML is echoed encoded into the page and also round-trips unchanged
			// through the editor's textarea.
			Assert.Contains("&lt;p&gt;改过的&lt;b&gt;内容&lt;/b&gt;&lt;/p&gt;</span>",page);
			Assert.Equal("<p>改过的<b>内容</b></p>",TextOf(page,"Editor_Editor"));
		}

		[Fact]
		public void UploadedImageIsSavedAndAppendedAsAnImg()
		{
			string page=Get("/");
			var upload=UploadFields(page,"Editor");
			byte[] gif=Encoding.ASCII.GetBytes("GIF89a-test-image");
			page=Post("/",page,(upload.file,("pic.gif","image/gif",gif)),(upload.button,"上传"));
			// The saved name is /UploadFile/, then digits, T and hyphens, then _pic.gif; no match
			// gives "", which the next assertion rejects.
			string url=Regex.Match(page,"已上传：(/UploadFile/[0-9T-]+_pic\\.gif)<").Groups[1].Value;
			Assert.NotEqual("",url);
			Assert.Equal("<p>你好，HtmlTextBox！</p><br><img src='"+url+"' alt='pic'>",TextOf(page,"Editor_Editor"));
			// Downloading the saved URL must return the uploaded bytes unchanged.
			Assert.Equal(gif,Http.GetByteArrayAsync(url).Result);
		}

		[Fact]
		public void UploadedFileIsAppendedAsALinkAndRaisesBothEvents()
		{
			string page=Get("/tests/Modes.aspx");
			var upload=UploadFields(page,"N");
			page=Post("/tests/Modes.aspx",page,("N_Editor_InnerHtml","<p>正文</p>"),(upload.file,("note.txt","text/plain",Encoding.UTF8.GetBytes("说明"))),(upload.button,"上传"));
			string url=Regex.Match(page,"UploadPanel:(/UploadFile/[0-9T-]+_note\\.txt);").Groups[1].Value;
			Assert.NotEqual("",url);
			// Both events fire, the UploadPanel one before the HtmlTextBox one, each writing the
			// same URL.
			Assert.Contains("UploadPanel:"+url+";HtmlTextBox:"+url+";",page);
			// A non-image is appended as a link whose text is the file name without its extension.
			Assert.Equal("<p>正文</p><br><a target=_blank href='"+url+"' >note</a>",TextOf(page,"N_Editor"));
		}

		[Fact]
		public void UploadWithNoFileAnEmptyOneOrAServerPageChangesNothing()
		{
			string page=Get("/");
			var upload=UploadFields(page,"Editor");
			byte[] aspx=Encoding.ASCII.GetBytes("<%@ Page Language=\"C#\" %><%= 6*7 %>");
			// Three postbacks: button only, a zero-byte file, and an upper-case .ASPX file.
			foreach(string result in new[]{Post("/",page,(upload.button,"上传")),Post("/",page,(upload.file,("空.gif","image/gif",new byte[0])),(upload.button,"上传")),
				Post("/",page,(upload.file,("page.ASPX","text/plain",aspx)),(upload.button,"上传"))})
			{
				Assert.DoesNotContain("已上传",result);
				Assert.Equal("<p>你好，HtmlTextBox！</p>",TextOf(result,"Editor_Editor"));
			}
		}
	}
}
