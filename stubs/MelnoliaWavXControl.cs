// Stand-in for the registered native WAV control, which COM creates on Windows for
// `new MelnoliaWavX()`. These machines have no COM and no such control, so this class plays its
// part: it does the WAV work with NAudio.Core, serves the control's connection point, and sends
// its events through the library's event provider as the runtime does for a COM object.
namespace IxveZo.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using NAudio.Wave;

    public sealed class MelnoliaWavXControl : MelnoliaWavX, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);

        private readonly List<string> files = new List<string>();
        private readonly Dictionary<int, IMelnoliaWavXEvents> sinks = new Dictionary<int, IMelnoliaWavXEvents>();
        private int lastCookie;
        private IMelnoliaWavXEvents_Event provider;
        private int currentFile;
        private int fixPosition;
        private int formatPosition;
        private string unionText = "";
        private string fixText = "";
        private string formatText = "";
        private stdole.IFontDisp font;
        private int minWidth;
        private int minHeight;
        private int maxWidth;
        private int maxHeight;

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool IsSubComponent { get; private set; }

        public void ClearFileList()
        {
            this.files.Clear();
        }

        public bool AddFileToList(string fn)
        {
            if (CheckWave(fn) != null)
            {
                return false;
            }
            this.files.Add(fn);
            return true;
        }

        public int GetWavFileCount()
        {
            return this.files.Count;
        }

        public int GetCurrentFile()
        {
            return this.currentFile;
        }

        public string UnionWav(string ToFn, bool dispmsg)
        {
            this.Fire(sink => sink.OnUnion());
            this.currentFile = 0;
            this.unionText = Report(this.Union(ToFn), dispmsg);
            this.Fire(sink => sink.OnEndUnion());
            return this.unionText;
        }

        public string WavUnionOk()
        {
            return this.unionText;
        }

        public string FixWav(string fn, string ToFn, bool dispmsg)
        {
            this.Fire(sink => sink.OnFix());
            this.fixPosition = 0;
            this.fixText = Report(this.Fix(fn, ToFn), dispmsg);
            this.Fire(sink => sink.OnEndFix());
            return this.fixText;
        }

        public string WavFixOk()
        {
            return this.fixText;
        }

        public int GetFixPosition()
        {
            return this.fixPosition;
        }

        public string FormatWav(string fn, string ToFn, bool dispmsg, int Channels, int SampleRate, int BitsPerSample)
        {
            this.Fire(sink => sink.OnFormat());
            this.formatPosition = 0;
            this.formatText = Report(this.Format(fn, ToFn, Channels, SampleRate, BitsPerSample), dispmsg);
            this.Fire(sink => sink.OnEndFormat());
            return this.formatText;
        }

        public string WavFormatOk()
        {
            return this.formatText;
        }

        public int GetFormatPosition()
        {
            return this.formatPosition;
        }

        public string GetCopyRight()
        {
            return "IxveZo stand-in for the registered WAV control (stubs/, NAudio.Core)";
        }

        public stdole.IFontDisp get_Font()
        {
            return this.font;
        }

        public void let_Font(stdole.IFontDisp Value)
        {
            this.font = Value;
        }

        public void set_Font(ref stdole.IFontDisp Value)
        {
            this.font = Value;
        }

        public int DrawTextBiDiModeFlagsReadingOnly()
        {
            return 0;
        }

        public void InitiateAction()
        {
        }

        public bool IsRightToLeft()
        {
            return false;
        }

        public bool UseRightToLeftReading()
        {
            return false;
        }

        public bool UseRightToLeftScrollBar()
        {
            return false;
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            this.IsSubComponent = IsSubComponent;
        }

        /// <summary>
        /// The user's click on the control's window.
        /// </summary>
        public void Click()
        {
            this.Fire(sink => sink.OnClick());
        }

        /// <summary>
        /// The user's double click on the control's window.
        /// </summary>
        public void DblClick()
        {
            this.Fire(sink => sink.OnDblClick());
        }

        /// <summary>
        /// The user's resize of the control's window. The handlers' replies in the ref arguments
        /// decide whether and to what size it is resized; 0 is no limit.
        /// </summary>
        public void Resize(int width, int height)
        {
            bool resize = true;
            this.Fire(sink => sink.OnCanResize(ref width, ref height, ref resize));
            if (!resize)
            {
                return;
            }
            this.Fire(sink => sink.OnConstrainedResize(ref this.minWidth, ref this.minHeight, ref this.maxWidth, ref this.maxHeight));
            this.Width = Clamp(width, this.minWidth, this.maxWidth);
            this.Height = Clamp(height, this.minHeight, this.maxHeight);
            this.Fire(sink => sink.OnResize());
        }

        public event IMelnoliaWavXEvents_OnUnionEventHandler OnUnion
        {
            add { this.Provider.OnUnion += value; }
            remove { this.Provider.OnUnion -= value; }
        }

        public event IMelnoliaWavXEvents_OnFixEventHandler OnFix
        {
            add { this.Provider.OnFix += value; }
            remove { this.Provider.OnFix -= value; }
        }

        public event IMelnoliaWavXEvents_OnFormatEventHandler OnFormat
        {
            add { this.Provider.OnFormat += value; }
            remove { this.Provider.OnFormat -= value; }
        }

        public event IMelnoliaWavXEvents_OnEndUnionEventHandler OnEndUnion
        {
            add { this.Provider.OnEndUnion += value; }
            remove { this.Provider.OnEndUnion -= value; }
        }

        public event IMelnoliaWavXEvents_OnEndFixEventHandler OnEndFix
        {
            add { this.Provider.OnEndFix += value; }
            remove { this.Provider.OnEndFix -= value; }
        }

        public event IMelnoliaWavXEvents_OnEndFormatEventHandler OnEndFormat
        {
            add { this.Provider.OnEndFormat += value; }
            remove { this.Provider.OnEndFormat -= value; }
        }

        public event IMelnoliaWavXEvents_OnCanResizeEventHandler OnCanResize
        {
            add { this.Provider.OnCanResize += value; }
            remove { this.Provider.OnCanResize -= value; }
        }

        public event IMelnoliaWavXEvents_OnClickEventHandler OnClick
        {
            add { this.Provider.OnClick += value; }
            remove { this.Provider.OnClick -= value; }
        }

        public event IMelnoliaWavXEvents_OnConstrainedResizeEventHandler OnConstrainedResize
        {
            add { this.Provider.OnConstrainedResize += value; }
            remove { this.Provider.OnConstrainedResize -= value; }
        }

        public event IMelnoliaWavXEvents_OnDblClickEventHandler OnDblClick
        {
            add { this.Provider.OnDblClick += value; }
            remove { this.Provider.OnDblClick -= value; }
        }

        public event IMelnoliaWavXEvents_OnResizeEventHandler OnResize
        {
            add { this.Provider.OnResize += value; }
            remove { this.Provider.OnResize -= value; }
        }

        /// <summary>
        /// The one provider of this object, the EventProvider of the ComEventInterface attribute,
        /// made with this object as its connection point container, as the runtime does.
        /// </summary>
        private IMelnoliaWavXEvents_Event Provider
        {
            get
            {
                if (this.provider == null)
                {
                    Type type = typeof(IMelnoliaWavXEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                    this.provider = (IMelnoliaWavXEvents_Event) Activator.CreateInstance(type, this);
                }
                return this.provider;
            }
        }

        /// <summary>
        /// Releasing the control disposes its provider, which unadvises every sink.
        /// </summary>
        public void Dispose()
        {
            (this.provider as IDisposable)?.Dispose();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IMelnoliaWavXEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // This throws, unlike a COM connection point container, which returns an enumerator
            // over its connection points.
            throw new NotImplementedException();
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            // A sink that is not an IMelnoliaWavXEvents throws InvalidCastException here, whereas
            // a COM connection point fails the call with CONNECT_E_CANNOTCONNECT.
            this.sinks.Add(pdwCookie, (IMelnoliaWavXEvents) pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is silently ignored here, while a COM connection point fails
            // Unadvise with CONNECT_E_NOCONNECTION.
            this.sinks.Remove(dwCookie);
        }

        void IConnectionPoint.GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(IMelnoliaWavXEvents).GUID;
        }

        void IConnectionPoint.GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        void IConnectionPoint.EnumConnections(out IEnumConnections ppEnum)
        {
            // This throws, unlike a COM connection point, which returns an enumerator over its
            // current connections.
            throw new NotImplementedException();
        }

        private void Fire(Action<IMelnoliaWavXEvents> call)
        {
            foreach (IMelnoliaWavXEvents sink in new List<IMelnoliaWavXEvents>(this.sinks.Values))
            {
                call(sink);
            }
        }

        private static int Clamp(int value, int min, int max)
        {
            if (max > 0 && value > max)
            {
                value = max;
            }
            return Math.Max(value, min);
        }

        private static string Report(string text, bool dispmsg)
        {
            if (dispmsg)
            {
                Console.WriteLine(text);
            }
            return text;
        }

        /// <summary>
        /// Null when fn exists and starts as a RIFF/WAVE file, else the reason.
        /// </summary>
        private static string CheckWave(string fn)
        {
            if (!File.Exists(fn))
            {
                return "File not found: " + fn;
            }
            byte[] head = new byte[12];
            using (FileStream stream = File.OpenRead(fn))
            {
                if (stream.ReadAtLeast(head, head.Length, false) < head.Length || ChunkId(head, 0) != "RIFF" || ChunkId(head, 8) != "WAVE")
                {
                    return "Not a WAV file: " + fn;
                }
            }
            return null;
        }

        private static string ChunkId(byte[] data, int offset)
        {
            return System.Text.Encoding.ASCII.GetString(data, offset, 4);
        }

        private string Union(string ToFn)
        {
            if (this.files.Count == 0)
            {
                return "No WAV files in the list";
            }
            List<WaveFileReader> readers = new List<WaveFileReader>();
            try
            {
                foreach (string fn in this.files)
                {
                    string reason = CheckWave(fn);
                    if (reason != null)
                    {
                        return reason;
                    }
                    readers.Add(new WaveFileReader(fn));
                    if (!readers[readers.Count - 1].WaveFormat.Equals(readers[0].WaveFormat))
                    {
                        return "Format of " + fn + " differs from that of " + this.files[0];
                    }
                }
                using (WaveFileWriter writer = new WaveFileWriter(ToFn, readers[0].WaveFormat))
                {
                    foreach (WaveFileReader reader in readers)
                    {
                        reader.CopyTo(writer);
                        this.currentFile++;
                    }
                }
                return "OK";
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidDataException)
            {
                return "Not a readable WAV file: " + ex.Message;
            }
            finally
            {
                readers.ForEach(reader => reader.Dispose());
            }
        }

        /// <summary>
        /// Walks the chunks of fn without trusting the RIFF size; a data size of 0 or past the end
        /// of the file takes the audio up to the end. Writes the fmt chunk and a whole number of
        /// blocks of audio with right sizes.
        /// </summary>
        private string Fix(string fn, string ToFn)
        {
            string reason = CheckWave(fn);
            if (reason != null)
            {
                return reason;
            }
            byte[] data = File.ReadAllBytes(fn);
            WaveFormat format = null;
            int start = -1;
            int length = 0;
            for (int offset = 12; offset + 8 <= data.Length && start < 0; )
            {
                int size = BitConverter.ToInt32(data, offset + 4);
                int rest = data.Length - offset - 8;
                if (ChunkId(data, offset) == "data")
                {
                    start = offset + 8;
                    length = size <= 0 || size > rest ? rest : size;
                }
                else if (size < 0 || size > rest)
                {
                    break;
                }
                else if (ChunkId(data, offset) == "fmt ")
                {
                    using (BinaryReader fmt = new BinaryReader(new MemoryStream(data, offset + 8, size)))
                    {
                        format = WaveFormat.FromFormatChunk(fmt, size);
                    }
                }
                offset += 8 + size + (size & 1);
            }
            if (format == null || start < 0 || format.BlockAlign <= 0)
            {
                return "No fmt and data chunk in " + fn;
            }
            length -= length % format.BlockAlign;
            using (WaveFileWriter writer = new WaveFileWriter(ToFn, format))
            {
                for (int done = 0; done < length; )
                {
                    int count = Math.Min(65536, length - done);
                    writer.Write(data, start + done, count);
                    done += count;
                    this.fixPosition = (int) (done * 100L / length);
                }
            }
            this.fixPosition = 100;
            return "OK";
        }

        private string Format(string fn, string ToFn, int Channels, int SampleRate, int BitsPerSample)
        {
            if (Channels < 1 || Channels > 2 || SampleRate <= 0 || (BitsPerSample != 8 && BitsPerSample != 16 && BitsPerSample != 24))
            {
                return "Out of range: " + Channels + " channels, " + SampleRate + " Hz, " + BitsPerSample + " bits (1 or 2 channels, 8, 16 or 24 bits)";
            }
            string reason = CheckWave(fn);
            if (reason != null)
            {
                return reason;
            }
            try
            {
                using (WaveFileReader reader = new WaveFileReader(fn))
                {
                    ISampleProvider samples = reader.ToSampleProvider();
                    if (samples.WaveFormat.Channels != Channels)
                    {
                        if (samples.WaveFormat.Channels > 2)
                        {
                            return "Out of range: " + fn + " has " + samples.WaveFormat.Channels + " channels";
                        }
                        samples = Channels == 1 ? samples.ToMono() : samples.ToStereo();
                    }
                    if (samples.WaveFormat.SampleRate != SampleRate)
                    {
                        samples = new NAudio.Wave.SampleProviders.WdlResamplingSampleProvider(samples, SampleRate);
                    }
                    using (WaveFileWriter writer = new WaveFileWriter(ToFn, new WaveFormat(SampleRate, BitsPerSample, Channels)))
                    {
                        float[] buffer = new float[SampleRate * Channels];
                        int count;
                        while ((count = samples.Read(buffer)) > 0)
                        {
                            if (BitsPerSample == 8)
                            {
                                for (int i = 0; i < count; i++)
                                {
                                    writer.WriteByte((byte) Math.Clamp((int) Math.Round((buffer[i] + 1f) * 128f), 0, 255));
                                }
                            }
                            else
                            {
                                writer.WriteSamples(buffer, 0, count);
                            }
                            this.formatPosition = (int) (reader.Position * 100 / reader.Length);
                        }
                    }
                }
                this.formatPosition = 100;
                return "OK";
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidDataException || ex is ArgumentException)
            {
                return "Cannot convert " + fn + ": " + ex.Message;
            }
        }
    }
}
