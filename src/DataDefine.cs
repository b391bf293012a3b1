/*
 * Holds the dialogue data for a task. XTaskDialog keeps an ordered list of sentence structs and a
 * public step id. Each sentence carries a talker index, text, an optional voice, a reject flag, a
 * break flag and branch buttons, each button pairing a step id with its text. Sentences are value
 * types, so appending stores a copy, but every copy shares the same branch dictionary and list. A
 * sentence counts as initialised only once its Talker setter has run, and TryAppend uses that flag
 * to skip the rest.
 */
using System.Collections.Generic;

namespace XMainClient
{
    internal struct XDialogBranchBtn
    {
        private uint m_StepId;
        private string m_BtnText;

        public uint StepId
        {
            get { return this.m_StepId; }
            set { this.m_StepId = value; }
        }
        public string BtnText
        {
            get { return this.m_BtnText; }
            set { this.m_BtnText = value; }
        }

        public XDialogBranchBtn(uint stepid, string btnText)
        {
            this.m_StepId = stepid;
            this.m_BtnText = btnText;
        }

        public void Reset()
        {
            // Resets to step id 1, not 0, and to an empty string, not null.
            this.m_StepId  = 1;
            this.m_BtnText = string.Empty;
        }
    }

    internal struct XDialogSentence
    {
        private int m_Talker;
        private string m_Content;
        private string m_Voice;
        private bool m_bCanReject;
        /// <summary>
        /// Only the Talker setter sets this flag. The constructor and Reset clear it.
        /// </summary>
        private bool m_Inited;
        private bool m_NeedBreak;

        private Dictionary<uint, string> m_BranchBtnDic;
        private List<XDialogBranchBtn> m_BranchBtnList;

        public int Talker
        {
            get { return this.m_Talker; }
            set
            {
                this.m_Talker = value;
                this.m_Inited = true;
            }
        }
        public string Content
        {
            get { return this.m_Content; }
            set { this.m_Content = value; }
        }
        public string Voice
        {
            get { return this.m_Voice; }
            set { this.m_Voice = value; }
        }
        public bool bCanReject
        {
            get { return this.m_bCanReject; }
            set { this.m_bCanReject = value; }
        }

        public bool Inited
        {
            get { return this.m_Inited; }
        }

        public bool NeedBreak
        {
            get { return this.m_NeedBreak; }
            set { this.m_NeedBreak = value; }
        }

        public Dictionary<uint, string> BranchBtnDic
        {
            get { return this.m_BranchBtnDic; }
        }

        public List<XDialogBranchBtn> BranchBtnList
        {
            get { return this.m_BranchBtnList; }
        }

        public bool HasBranch
        {
            // Counts only the dictionary, so buttons added through AppendBranchBtn do not change
            // it. A default struct has a null dictionary and gives false here.
            get { return this.m_BranchBtnDic != null ? this.m_BranchBtnDic.Count > 0 : false; }
        }

        /// <summary>
        /// The constructor writes m_Talker directly, not through the setter. So new
        /// XDialogSentence(2, "Hi") reports Inited false, and TryAppend skips it until Talker is
        /// assigned.
        /// </summary>
        public XDialogSentence(int _talker, string _content, string _voice = null, bool _bCanReject = false)
        {
            this.m_Talker       = _talker;
            this.m_Inited       = false;
            this.m_Content      = _content;
            this.m_Voice        = _voice;
            this.m_bCanReject   = _bCanReject;
            this.m_NeedBreak    = false;

            m_BranchBtnDic  = new Dictionary<uint, string>();
            m_BranchBtnList = new List<XDialogBranchBtn>();
        }

        public void AppendBranchBtn(uint key, string btnText)
        {
            XDialogBranchBtn xBranchBtn = new XDialogBranchBtn(key, btnText);

            // On a default-initialised struct the constructor never ran, so the list is created
            // here on first use.
            if (this.m_BranchBtnList == null)
            {
                this.m_BranchBtnList = new List<XDialogBranchBtn>();
            }
            this.m_BranchBtnList.Add(xBranchBtn);
        }

        /// <summary>
        /// Clears only the scalar fields and leaves the branch collections untouched. ResetDics
        /// empties those.
        /// </summary>
        public void Reset()
        {
            this.m_Talker       = -1;
            this.Content        = string.Empty;
            this.Voice          = string.Empty;
            this.m_bCanReject   = false;
            this.m_Inited       = false;
            this.NeedBreak      = false;
        }

        public void ResetDics()
        {
            if (this.m_BranchBtnDic != null)
            {
                this.m_BranchBtnDic.Clear();
            }

            if (this.m_BranchBtnList != null)
            {
                for (int i = 0, iCount = this.m_BranchBtnList.Count; i < iCount; ++i)
                {
                    this.m_BranchBtnList[i].Reset();
                }
                
                this.m_BranchBtnList.Clear();
            }
        }
    }

    internal class XTaskDialog
    {
        private List<XDialogSentence> m_Dialog = new List<XDialogSentence>();
        public uint StepId;

        public List<XDialogSentence> Dialog
        {
            get { return this.m_Dialog; }
        }

        public void Reset()
        {
            // Each m_Dialog[i] is a copy of the struct, but it holds the same collection
            // references. ResetDics therefore empties the collections every copy shares, before
            // the list itself is cleared.
            for (int i = 0, iCount = this.m_Dialog.Count; i < iCount; ++i)
            {
                this.m_Dialog[i].ResetDics();
            }
            this.m_Dialog.Clear();
        }

        public void Append(XDialogSentence sentence)
        {
            // Stores a copy, so later changes to the caller's scalar fields are not seen here.
            this.m_Dialog.Add(sentence);
        }

        public void Append(int talker, string content, string voice = null)
        {
            this.m_Dialog.Add(new XDialogSentence(talker, content, voice));
        }

        public void TryAppend(XDialogSentence sentence)
        {
            // Sentences whose Talker was never assigned are dropped silently.
            if (sentence.Inited)
            {
                Append(sentence);
            }
        }
    }
}
