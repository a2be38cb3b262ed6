/*
 * Holds one int in one of five interchangeable fields, picked at random, next to a checksum and a
 * remainder derived from that value, so a read can compare them before using the value. Every
 * write goes through SetValue and then ForceVallidate so the checksum follows the value, while the
 * guarded setters refuse to write once the stored parts no longer agree. SaveObfiscator and
 * LoadObfiscatorValuesFromFile move the value, checksum and remainder in that same order. Loading
 * picks the slot again and fills the other four with random numbers.
 */
using System;
namespace GalvoVio.Objects
{
    public class NumberObfiscatorV1
    {
        int CoreVariable0;
        int CoreVariable1;
        int CoreVariable2;
        int CoreVariable3;
        int CoreVariable4;
        int ValueCheckSum;
        int Modulus;
        int VariableChoice;
        public NumberObfiscatorV1(Random Rnd)
        {
            if (Rnd != null)
            {
                // Rnd.Next(0, 5) yields 0 to 4; with a null Rnd the slot stays 0.
                VariableChoice = Rnd.Next(0, 5);
            }
            // A fresh instance starts consistent: value 0 gives checksum ((0 + 1) * 3 - 1) * 2 = 4
            // and remainder 0.
            ForceVallidate();
        }

        public void ForceSetNewValue(Random Rnd, int Value)
        {
            SetValue(Value);
            ForceVallidate();
        }
        
        public void SaveObfiscator(Writer writer)
        {
            int W = GetValue();
            // The field names are empty, so loading depends only on the order: value, checksum,
            // remainder.
            writer.WriteInt("", W);
            writer.WriteInt("", ValueCheckSum);
            writer.WriteInt("", Modulus);
        }
        public bool LoadObfiscatorValuesFromFile(Random Rnd, Reader reader)
        {
            // Rnd is used here without a null check, so a null Rnd throws NullReferenceException.
            VariableChoice = Rnd.Next(0, 5);
            int W = 0;
            reader.ReadInt("", ref W);
            reader.ReadInt("", ref ValueCheckSum);
            reader.ReadInt("", ref Modulus);

            for (int i = 0; i < 5; i++)
            {
                if (i == VariableChoice)
                {
                    switch (VariableChoice)
                    {
                        case 0:
                            CoreVariable0 = W;
                            break;
                        case 1:
                            CoreVariable1 = W;
                            break;
                        case 2:
                            CoreVariable2 = W;
                            break;
                        case 3:
                            CoreVariable3 = W;
                            break;
                        case 4:
                            CoreVariable4 = W;
                            break;
                    }
                    // The loop puts the value in the chosen slot and random fillers from 0 to 9999
                    // in the rest, so the slots not chosen carry no meaning.
                    continue;
                }
                switch (i)
                {
                    case 0:
                        CoreVariable0 = Rnd.Next(0, 10000);
                        break;
                    case 1:
                        CoreVariable1 = Rnd.Next(0, 10000);
                        break;
                    case 2:
                        CoreVariable2 = Rnd.Next(0, 10000);
                        break;
                    case 3:
                        CoreVariable3 = Rnd.Next(0, 10000);
                        break;
                    case 4:
                        CoreVariable4 = Rnd.Next(0, 10000);
                        break;
                }
            }
            // The result tells whether the loaded checksum and remainder match the loaded value.
            return CheckVallidationIsAcurate();
        }

        public bool AddOrRemoveValue(int ValueToAdd)
        {
            if(CheckVallidationIsAcurate())
            {
                SetValue(GetValue() + ValueToAdd);
                ForceVallidate();
                return true;
            }
            return false;
        }

        public bool SetNewValue(int NewValue)
        {
            if (CheckVallidationIsAcurate())
            {
                SetValue(NewValue);
                ForceVallidate();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Will Get value if fast or will check if its accurate and return error value <br />
        /// </summary>
        public int SmartGetValue(bool QuickGet, int ErrorValue = 0)
        {
            if (QuickGet)
            {
                return GetUnvallidatedValue();
            }
            bool VallidSucceeded = false;
            int Result = GetvallidateValue(ref VallidSucceeded);
            if (VallidSucceeded)
            {
                return Result;
            }
            else
            {
                // On a failed check the value is overwritten with ErrorValue and the checksum
                // rebuilt, so later checks pass again.
                ForceSetNewValue(Game1.Rnd, ErrorValue);
                return ErrorValue;
            }
        }
        /// <summary>
        /// Get value but dose not check if its been compromised by cheaters
        /// </summary>
        public int GetUnvallidatedValue()
        {
            return GetValue();
        }

        /// <summary>
        /// Used to check if value has not been compomised <br />
        /// The OUT bool will tell you if you got a fals value <br />
        /// Please youse SmartGetValue() insted as this pievce of code wil not indicate if error value or real value <br />
        /// </summary>
        public int GetvallidateValue(ref bool VallidationSucceeded)
        {
            if (CheckVallidationIsAcurate())
            {
                VallidationSucceeded = true;
                return GetValue();
            }
            else
            {
                VallidationSucceeded = false;
                // 0 is returned on failure, which can't be told apart from a real 0 without the
                // flag.
                return 0;
            }
        }

        /// <summary>
        /// Misdirecting operator to make it harder to find the checksum
        /// High score checksum and modulus generation
        /// </summary>
        void ForceVallidate()
        {
            int W = GetValue();
            // The checksum works out to 6W + 4; e.g. W = 7 gives ((8 * 3) - 1) * 2 = 46, and the
            // remainder is 7 % 3 = 1.
            ValueCheckSum = (((W + 1) * 3) - 1) * 2;
            Modulus = W % 3;
        }
        int GetCheckSumToValue(ref int ExpectedModulus)
        {
            // Undoes ForceVallidate step by step: 46 / 2 = 23, + 1 = 24, / 3 = 8, - 1 = 7. Integer
            // division is exact for any checksum ForceVallidate built, and the remainder is taken
            // from the recovered value with the same C# sign-of-dividend rule on both sides.
            int W = ValueCheckSum;
            W = W / 2;
            W += 1;
            W = W / 3;
            W = W - 1;
            ExpectedModulus = W % 3;
            return W;
        }
        /// <summary>
        /// Use this to check if CheckSum is valid 
        /// </summary>
        public bool CheckVallidationIsAcurate()
        {
            int Score = GetValue();
            int ExpectedModulus = 0;
            int CheckSum = GetCheckSumToValue(ref ExpectedModulus);
            // Both the recovered value and its remainder must equal the stored ones.
            if (CheckSum == Score && ExpectedModulus == Modulus)
            {
                return true;
            }
            return false;
        }

        public void ResetValueToLowestFromCheckSum()
        {
            int Score = GetValue();
            int ExpectedModulus = 0;
            int CheckSum = GetCheckSumToValue(ref ExpectedModulus);
            // Keeps the smaller of the stored value and the checksum's value, e.g. stored 500 with
            // a checksum for 120 leaves 120, then rebuilds the checksum and remainder.
            int mini = Math.Min(Score, CheckSum);

            Modulus = ExpectedModulus;
            SetValue(mini);
            ForceVallidate();
        }
        private void SetValue(int NewValue)
        {
            switch (VariableChoice)
            {
                case 0:
                    CoreVariable0 = NewValue;
                    break;
                case 1:
                    CoreVariable1 = NewValue;
                    break;
                case 2:
                    CoreVariable2 = NewValue;
                    break;
                case 3:
                    CoreVariable3 = NewValue;
                    break;
                // The default arm also catches 4, so writes land in CoreVariable4 for any choice
                // outside 0 to 3, while GetValue returns 0 for a choice outside 0 to 4.
                default:
                    CoreVariable4 = NewValue;
                    break;
            }
        }

        private int GetValue()
        {
            int Value = 0;
            switch (VariableChoice)
            {
                case 0:
                    Value = CoreVariable0;
                    break;
                case 1:
                    Value = CoreVariable1;
                    break;
                case 2:
                    Value = CoreVariable2;
                    break;
                case 3:
                    Value = CoreVariable3;
                    break;
                case 4:
                    Value = CoreVariable4;
                    break;
            }
            return Value;
        }
    }
}
