// Shim for Twilio 5 calls on the Twilio 8.2.0 package: the legacy TwiML TwilioResponse
// (Say, BeginGather/EndGather, Hangup, Play, Record, Pause, ToXDocument), built on Twilio 8's VoiceResponse.
using System.ComponentModel;
using System.Xml.Linq;
using Twilio.TwiML.Voice;

namespace Twilio.TwiML
{
    /// <summary>
    /// Voice TwiML document in the Twilio 5 form: verbs are added in order, and between
    /// BeginGather and EndGather they go inside the open Gather. Attributes are passed as an
    /// anonymous object whose property names are the TwiML attribute names.
    /// </summary>
    public class TwilioResponse
    {
        private readonly VoiceResponse response = new VoiceResponse();
        private Gather openGather;

        public TwilioResponse Say(string text)
        {
            return Say(text, null);
        }

        public TwilioResponse Say(string text, object attributes)
        {
            return Add(new Say(text), attributes);
        }

        public TwilioResponse Play(string url)
        {
            return Play(url, null);
        }

        public TwilioResponse Play(string url, object attributes)
        {
            var play = new Play();
            play.AddText(url);
            return Add(play, attributes);
        }

        public TwilioResponse Pause(int length)
        {
            return Add(new Pause(length: length), null);
        }

        public TwilioResponse Record(object attributes)
        {
            return Add(new Record(), attributes);
        }

        public TwilioResponse Hangup()
        {
            return Add(new Hangup(), null);
        }

        public TwilioResponse BeginGather(object attributes)
        {
            var gather = new Gather();
            SetAttributes(gather, attributes);
            response.Append(gather);
            openGather = gather;
            return this;
        }

        public TwilioResponse EndGather()
        {
            openGather = null;
            return this;
        }

        public XDocument ToXDocument()
        {
            return response.ToXDocument();
        }

        public override string ToString()
        {
            return response.ToString();
        }

        private TwilioResponse Add(TwiML verb, object attributes)
        {
            SetAttributes(verb, attributes);
            if (openGather != null)
            {
                openGather.Append(verb);
            }
            else
            {
                response.Append(verb);
            }
            return this;
        }

        private static void SetAttributes(TwiML verb, object attributes)
        {
            if (attributes == null)
            {
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(attributes))
            {
                var value = property.GetValue(attributes);
                if (value != null)
                {
                    verb.SetOption(property.Name, value);
                }
            }
        }
    }
}
