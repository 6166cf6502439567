// Stand-in for a browser engine: Mono's Windows Forms WebBrowser has no engine on this machine, so
// this one fetches a page over HTTP and gives its <img> elements and their attributes. It runs no
// script and lays nothing out; what Windows Forms does not call here throws NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // Events that a page without scripts and layout never raises.

namespace Mono.WebKit
{
    /// <summary>
    /// Fetches a page's HTML with WebClient and, in the completion callback, refills one reused
    /// Document with an Element per img tag holding that tag's attributes, then raises the load
    /// events. Unlike a real engine it builds no DOM tree beyond that img list, so a caller gets
    /// values only from Url, Images and GetAttribute, and the other members throw through
    /// Unsupported.
    /// </summary>
    public class WebBrowser : IWebBrowser, INavigation
    {
        private readonly Document document = new Document();
        private WebClient client;

        internal static System.Exception Unsupported()
        {
            return new NotSupportedException("The stand-in browser engine does not do this.");
        }

        public bool Load(IntPtr handle, int width, int height) { return true; }
        public void Shutdown() { Stop(); }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }

        /// <summary>
        /// Fetches the page, then raises LoadStarted, LoadCommited and LoadFinished on the thread
        /// that called, as a browser does when a page has loaded.
        /// </summary>
        public void Go(string url)
        {
            Stop();
            WebClient fetching = client = new WebClient { Encoding = Encoding.UTF8 };
            fetching.DownloadStringCompleted += (sender, e) =>
            {
                if (e.Cancelled || fetching != client)
                {
                    return;
                }
                client = null;
                // A page that cannot be fetched loads as an empty document, as a browser shows
                // its error page.
                document.Load(url, e.Error == null ? e.Result : "");
                // A real engine raises LoadStarted before it fetches anything, but here the page
                // is already downloaded and parsed, so setting Cancel only skips LoadCommited and
                // LoadFinished; the Document already holds the new page.
                LoadStartedEventArgs started = new LoadStartedEventArgs(url, null);
                LoadStarted?.Invoke(this, started);
                if (!started.Cancel)
                {
                    LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                    LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
                }
            };
            fetching.DownloadStringAsync(new Uri(url));
        }

        public void Stop()
        {
            if (client != null)
            {
                client.CancelAsync();
                client = null;
            }
        }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown,
            MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        public void FocusIn(FocusOption focus) { throw Unsupported(); }
        public void Render(byte[] data) { throw Unsupported(); }
        public void Render(string html) { throw Unsupported(); }
        public void Render(string html, string uri, string contentType) { throw Unsupported(); }
        public void ExecuteScript(string script) { throw Unsupported(); }
        public bool Initialized { get { throw Unsupported(); } }
        public IWindow Window { get { throw Unsupported(); } }
        public bool Offline { get { throw Unsupported(); } set { throw Unsupported(); } }
        public bool Back() { throw Unsupported(); }
        public bool Forward() { throw Unsupported(); }
        public void Home() { throw Unsupported(); }
        public void Reload() { throw Unsupported(); }
        public void Reload(ReloadOption option) { throw Unsupported(); }
        public void Go(int offset) { throw Unsupported(); }
        public void Go(int offset, bool relative) { throw Unsupported(); }
        public void Go(string url, LoadFlags flags) { throw Unsupported(); }
        public bool CanGoBack { get { throw Unsupported(); } }
        public bool CanGoForward { get { throw Unsupported(); } }
        public int HistoryCount { get { throw Unsupported(); } }
    }

    /// <summary>
    /// A loaded page: its address and its img elements in order.
    /// </summary>
    internal class Document : Node, IDocument
    {
        private static readonly Regex imgTag = new Regex(@"<img\b([^>]*)>", RegexOptions.IgnoreCase);
        private static readonly Regex attribute = new Regex(@"([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");

        private readonly ElementCollection images = new ElementCollection();

        public string Url { get; private set; }
        public IElementCollection Images { get { return images; } }

        internal void Load(string url, string html)
        {
            Url = url;
            images.Clear();
            foreach (Match tag in imgTag.Matches(html))
            {
                Element image = new Element(this);
                foreach (Match pair in attribute.Matches(tag.Groups[1].Value))
                {
                    string name = pair.Groups[1].Value.ToLowerInvariant();
                    if (!image.AttributeValues.ContainsKey(name))
                    {
                        string value = pair.Groups[2].Success ? pair.Groups[2].Value : pair.Groups[3].Success ? pair.Groups[3].Value : pair.Groups[4].Value;
                        image.AttributeValues[name] = WebUtility.HtmlDecode(value);
                    }
                }
                images.Add(image);
            }
        }

        public IAttribute CreateAttribute(string name) { throw WebBrowser.Unsupported(); }
        public IElement CreateElement(string tagName) { throw WebBrowser.Unsupported(); }
        public IElement GetElementById(string id) { throw WebBrowser.Unsupported(); }
        public IElement GetElement(int x, int y) { throw WebBrowser.Unsupported(); }
        public IElementCollection GetElementsByTagName(string name) { throw WebBrowser.Unsupported(); }
        public void Write(string text) { throw WebBrowser.Unsupported(); }
        public string InvokeScript(string script) { throw WebBrowser.Unsupported(); }
        public IElement Active { get { throw WebBrowser.Unsupported(); } }
        public string ActiveLinkColor { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IElementCollection Anchors { get { throw WebBrowser.Unsupported(); } }
        public IElementCollection Applets { get { throw WebBrowser.Unsupported(); } }
        public string Background { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string BackColor { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IElement Body { get { throw WebBrowser.Unsupported(); } }
        public string Charset { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string Cookie { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IElement DocumentElement { get { throw WebBrowser.Unsupported(); } }
        public IDocumentType DocType { get { throw WebBrowser.Unsupported(); } }
        public string Domain { get { throw WebBrowser.Unsupported(); } }
        public string ForeColor { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IElementCollection Forms { get { throw WebBrowser.Unsupported(); } }
        public IDOMImplementation Implementation { get { throw WebBrowser.Unsupported(); } }
        public string LinkColor { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IElementCollection Links { get { throw WebBrowser.Unsupported(); } }
        public IStylesheetList Stylesheets { get { throw WebBrowser.Unsupported(); } }
        public string Title { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string VisitedLinkColor { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IWindow Window { get { throw WebBrowser.Unsupported(); } }
        public event EventHandler LoadStopped;
    }

    /// <summary>
    /// An img element with the attributes written in its tag.
    /// </summary>
    internal class Element : Node, IElement
    {
        private readonly Document owner;

        internal Element(Document owner)
        {
            this.owner = owner;
        }

        internal readonly Dictionary<string, string> AttributeValues = new Dictionary<string, string>();

        /// <summary>
        /// Gives an attribute's value, "" when it is missing; src comes resolved against the
        /// page's address, as a browser's DOM gives it.
        /// </summary>
        public string GetAttribute(string name)
        {
            string value;
            if (!AttributeValues.TryGetValue(name.ToLowerInvariant(), out value))
            {
                return "";
            }
            Uri resolved;
            if (name.Equals("src", StringComparison.OrdinalIgnoreCase) && Uri.TryCreate(new Uri(owner.Url), value, out resolved))
            {
                return resolved.AbsoluteUri;
            }
            return value;
        }

        public IElement AppendChild(IElement child) { throw WebBrowser.Unsupported(); }
        public void Blur() { throw WebBrowser.Unsupported(); }
        public void Focus() { throw WebBrowser.Unsupported(); }
        public bool HasAttribute(string name) { throw WebBrowser.Unsupported(); }
        public IElementCollection GetElementsByTagName(string name) { throw WebBrowser.Unsupported(); }
        public void ScrollIntoView(bool alignWithTop) { throw WebBrowser.Unsupported(); }
        public void SetAttribute(string name, string value) { throw WebBrowser.Unsupported(); }
        public IElementCollection All { get { throw WebBrowser.Unsupported(); } }
        public IElementCollection Children { get { throw WebBrowser.Unsupported(); } }
        public int ClientWidth { get { throw WebBrowser.Unsupported(); } }
        public int ClientHeight { get { throw WebBrowser.Unsupported(); } }
        public int ScrollHeight { get { throw WebBrowser.Unsupported(); } }
        public int ScrollWidth { get { throw WebBrowser.Unsupported(); } }
        public int ScrollLeft { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public int ScrollTop { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public int OffsetHeight { get { throw WebBrowser.Unsupported(); } }
        public int OffsetWidth { get { throw WebBrowser.Unsupported(); } }
        public int OffsetLeft { get { throw WebBrowser.Unsupported(); } }
        public int OffsetTop { get { throw WebBrowser.Unsupported(); } }
        public IElement OffsetParent { get { throw WebBrowser.Unsupported(); } }
        public string InnerText { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string InnerHTML { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string OuterText { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string OuterHTML { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string Style { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public int TabIndex { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public string TagName { get { throw WebBrowser.Unsupported(); } }
        public bool Disabled { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public Stream ContentStream { get { throw WebBrowser.Unsupported(); } }
    }

    /// <summary>
    /// The elements of a page in document order.
    /// </summary>
    internal class ElementCollection : ArrayList, IElementCollection
    {
        public new IElement this[int index] { get { return (IElement)base[index]; } set { throw WebBrowser.Unsupported(); } }
        INode INodeList.this[int index] { get { return this[index]; } set { throw WebBrowser.Unsupported(); } }
    }

    /// <summary>
    /// What a document and an element share as DOM nodes; nothing here is called.
    /// </summary>
    internal abstract class Node : INode
    {
        public INode InsertBefore(INode newChild, INode refChild) { throw WebBrowser.Unsupported(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw WebBrowser.Unsupported(); }
        public INode RemoveChild(INode child) { throw WebBrowser.Unsupported(); }
        public INode AppendChild(INode child) { throw WebBrowser.Unsupported(); }
        public void FireEvent(string eventName) { throw WebBrowser.Unsupported(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw WebBrowser.Unsupported(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw WebBrowser.Unsupported(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw WebBrowser.Unsupported(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw WebBrowser.Unsupported(); }
        public IAttributeCollection Attributes { get { throw WebBrowser.Unsupported(); } }
        public INodeList ChildNodes { get { throw WebBrowser.Unsupported(); } }
        public INode FirstChild { get { throw WebBrowser.Unsupported(); } }
        public INode LastChild { get { throw WebBrowser.Unsupported(); } }
        public string LocalName { get { throw WebBrowser.Unsupported(); } }
        public INode Next { get { throw WebBrowser.Unsupported(); } }
        public IDocument Owner { get { throw WebBrowser.Unsupported(); } }
        public INode Parent { get { throw WebBrowser.Unsupported(); } }
        public INode Previous { get { throw WebBrowser.Unsupported(); } }
        public NodeType Type { get { throw WebBrowser.Unsupported(); } }
        public string Value { get { throw WebBrowser.Unsupported(); } set { throw WebBrowser.Unsupported(); } }
        public IntPtr AccessibleObject { get { throw WebBrowser.Unsupported(); } }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter,
            MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
    }
}
