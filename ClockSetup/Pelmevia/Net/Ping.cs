using System;
using System.ComponentModel;

namespace Pelmevia.Net
{
	/// <summary>
	/// How a ping ended: the host answered (Normal) or did not answer in time or could not be
	/// reached (Timeout).
	/// </summary>
	public enum PingResponseType
	{
		Normal = 0,
		Timeout = 1
	}

	public class PingResponse
	{
		public string Host;
		public PingResponseType PingResult = PingResponseType.Timeout;
		/// <summary>Round trip of the last answer, in milliseconds.</summary>
		public long RoundTripTime;

		public override string ToString()
		{
			return Host + ": " + PingResult + " (" + RoundTripTime + " ms)";
		}
	}

	public class PingCompletedEventArgs : EventArgs
	{
		public PingResponse PingResponse;

		public PingCompletedEventArgs(PingResponse response)
		{
			PingResponse = response;
		}
	}

	public class PingErrorEventArgs : EventArgs
	{
		public PingResponseType ErrorType;
		public string Message;

		public PingErrorEventArgs(PingResponseType errorType, string sMessage)
		{
			ErrorType = errorType;
			Message = sMessage;
		}

		public override string ToString()
		{
			return ErrorType + ": " + Message;
		}
	}

	public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
	public delegate void PingErrorEventHandler(object sender, PingErrorEventArgs e);

	/// <summary>
	/// Sends ICMP echo requests (System.Net.NetworkInformation.Ping) to a host. PingHost returns
	/// when the host answered once or every request went unanswered; it raises PingCompleted for an
	/// answer and PingError otherwise, before it returns.
	/// </summary>
	public class Ping : Component
	{
		private int m_nPingTimeout = 1000;

		public event PingCompletedEventHandler PingCompleted;
		public event PingErrorEventHandler PingError;

		public Ping()
		{
		}

		public Ping(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>How long each request waits for its answer, in milliseconds.</summary>
		public int PingTimeout
		{
			get { return m_nPingTimeout; }
			set { m_nPingTimeout = value; }
		}

		public PingResponse PingHost(string sHost, int nCount)
		{
			PingResponse response = new PingResponse();
			response.Host = sHost;
			string sError = "no answer";
			using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
			{
				for (int i = 0; i < Math.Max(1, nCount) && response.PingResult != PingResponseType.Normal; i++)
				{
					try
					{
						System.Net.NetworkInformation.PingReply reply = ping.Send(sHost, m_nPingTimeout);
						if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
						{
							response.PingResult = PingResponseType.Normal;
							response.RoundTripTime = reply.RoundtripTime;
						}
						else
						{
							sError = reply.Status.ToString();
						}
					}
					catch (Exception ex)
					{
						sError = (ex.InnerException ?? ex).Message;
					}
				}
			}
			if (response.PingResult == PingResponseType.Normal)
			{
				if (PingCompleted != null)
					PingCompleted(this, new PingCompletedEventArgs(response));
			}
			else if (PingError != null)
			{
				PingError(this, new PingErrorEventArgs(response.PingResult, sHost + ": " + sError));
			}
			return response;
		}
	}
}
