// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the result of a load or save, its messages and the exception that carries it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Kind of a serialization message; an Error fails the result.</summary>
	public enum SerializationMessageKind
	{
		Info,
		Warning,
		Error
	}

	/// <summary>One message of a load or save, with the place in the file it refers to.</summary>
	public partial class SerializationMessage
	{
		public SerializationMessage(SerializationMessageKind kind, string message, string location, int line, int column)
		{
			this.Kind = kind;
			this.Message = message;
			this.Location = location;
			this.Line = line;
			this.Column = column;
		}

		public SerializationMessageKind Kind { get; private set; }
		public string Message { get; private set; }
		/// <summary>File the message refers to.</summary>
		public string Location { get; private set; }
		public int Line { get; private set; }
		public int Column { get; private set; }

		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}({1},{2}): {3}: {4}", this.Location, this.Line, this.Column, this.Kind, this.Message);
		}
	}

	/// <summary>The messages of a load or save; Failed once an error has been added.</summary>
	public partial class SerializationResult : IEnumerable<SerializationMessage>
	{
		private readonly List<SerializationMessage> messages = new List<SerializationMessage>();

		public bool Failed { get; set; }

		public void AddMessage(SerializationMessage message)
		{
			this.messages.Add(message);
			if (message.Kind == SerializationMessageKind.Error)
				this.Failed = true;
		}

		public IEnumerator<SerializationMessage> GetEnumerator()
		{
			return this.messages.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	/// <summary>Thrown with the result of a failed load.</summary>
	[Serializable]
	public partial class SerializationException : Exception
	{
		public SerializationException(SerializationResult serializationResult)
			: base(MessageOf(serializationResult))
		{
			this.SerializationResult = serializationResult;
		}

		public SerializationResult SerializationResult { get; private set; }

		private static string MessageOf(SerializationResult serializationResult)
		{
			StringBuilder text = new StringBuilder("Serialization failed.");
			if (serializationResult != null)
				foreach (SerializationMessage message in serializationResult)
					text.AppendLine().Append(message.ToString());
			return text.ToString();
		}
	}
}
