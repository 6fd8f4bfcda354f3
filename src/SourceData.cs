/*
 * Reads one fixed-layout text file holding 20 measurement groups, converts each group's readings,
 * rejects outlier groups and exposes averages over the groups that remain. The protected
 * constructor loads the lines into originalData, strips a 28-character label from each line it
 * uses and parses the values with unit scaling. It then runs checkThermalLoss2 and checkDataGroup.
 * The checkData passes share validDataFlag and validDataNum, so a group rejected on one array
 * stays rejected for later arrays and is left out of every averaging getter, while ThermalLoss1
 * and ThermalLoss2 cover all 20 groups.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
	public class SourceData
	{
		FileStream fileIn;
		StreamReader fileStringIn;

		private static int groupNum = 20;
		private static int thermalcoupleNum = 15;
		/// <summary>
		/// This array holds the file's lines plus the null that ends the read, so the file may have
		/// at most 799 lines before the loop overruns it. The file also needs at least 768 lines,
		/// because group 19 reads index 45+38*19 = 767.
		/// </summary>
		private string[] originalData= new string[800];
		/// <summary>
		/// This counts the groups still flagged valid. Each checkData pass recounts it and lowers
		/// it on each rejection, and every averaging getter divides by it, so zero valid groups
		/// gives 0/0, which is NaN.
		/// </summary>
		private int validDataNum;
		private bool[] validDataFlag= new bool[groupNum];
		private double thermalLoss1;
		private double[] thermalLossArray1 = new double[groupNum];
		private double thermalLoss2;
		private double[] thermalLossArray2 = new double[groupNum];
	
		/// <summary>
		/// The array is indexed [reading, group], with 15 readings per group, and the values are
		/// kept as parsed with no unit conversion.
		/// </summary>
		private double[,] tt = new double[thermalcoupleNum,groupNum];
		private double[] m = new double[groupNum];
		private double[] power1=new double[groupNum];
		private double[] power2=new double[groupNum];
		private double[] dp=new double[groupNum];
		private double[] p2= new double[groupNum];
		private double[] t2= new double[groupNum];
		private double[] p3= new double[groupNum];
		private double[] t3= new double[groupNum];
		private double[] p4=new double[groupNum];
		private double[] t4= new double[groupNum];
		private double[] p0= new double[groupNum];
		private double[] t0= new double[groupNum];
		private double[] p=new double[groupNum];
		private double[] t=new double[groupNum];
		private string diameter;
	    private double d;
		private double l;
		private string patternFileName=null;
		private string flowPattern=null;
		
		/// <summary>
		/// If the file cannot be read the error is written to the console and thrown on to the
		/// caller.
		/// </summary>
		protected SourceData(string fileName)
		{
			try
			{
				fileIn=new FileStream(fileName,FileMode.Open,FileAccess.Read);
				fileStringIn=new StreamReader(fileIn);
				int i=0;
				do
				{
					originalData[i] =fileStringIn.ReadLine();
					++i;
				}
				while(originalData[i-1] != null);

			
				fileStringIn.Close();
			}
			catch(FileNotFoundException ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
			catch
			{
				Console.WriteLine("Cannot open file.");
				throw;
			}
			finally
			{
				if(fileIn!=null)
					fileIn.Close();
			}



			// Remove(0, 28) throws ArgumentOutOfRangeException for any line shorter than 28
			// characters, so every line read must hold a 28-character label followed by its value.
			patternFileName =originalData[0].Remove( 0, 28);
			patternFileName=patternFileName.Trim();
			flowPattern=originalData[1].Remove(0, 28);
			flowPattern=flowPattern.Trim();
			// Kept as the trimmed text because checkThermalLoss2 matches it exactly against fixed
			// diameter strings, so "1.1" will not match "1.10".
			diameter=originalData[ 4].Remove(0, 28).Trim();
			
			// Double.Parse uses the current culture's number format and accepts surrounding
			// whitespace. For example, a diameter of "2.01" gives d = 0.00201.
			d= Double.Parse(diameter)/1000; 
			l= Double.Parse(originalData[ 5].Remove(0, 28))/1000;
			thermalLoss1=0;
			for (int groupIndex=0;groupIndex<groupNum;groupIndex++)
			{
				// Group g occupies originalData[12+38g] through [45+38g]; for example, group 0
				// reads 12 to 45 and group 1 starts at 50. Offsets 40, 43 and 46 to 49 within each
				// block are not read.
				this.thermalLossArray1[groupIndex]=Double.Parse(originalData[16+38*groupIndex].Remove(0, 28));
				this.thermalLossArray2[groupIndex]=Double.Parse(originalData[24+38*groupIndex].Remove(0, 28));
			
					// Pressures are scaled by 100000 and temperatures offset by 273.15, so 6.5
					// becomes 650000 and 20 becomes 293.15. m is divided by 3600, so 36 becomes
					// 0.01.
					p2[groupIndex]=Double.Parse(originalData[12+38*groupIndex].Remove(0, 28))*100000;
					t2[groupIndex]=Double.Parse(originalData[13+38*groupIndex].Remove(0, 28))+273.15;
					m[groupIndex]=Double.Parse(originalData[14+38*groupIndex].Remove(0, 28))/3600;
					power1[groupIndex]=Double.Parse(originalData[15+38*groupIndex].Remove(0, 28));
					p3[groupIndex]=Double.Parse(originalData[18+38*groupIndex].Remove(0, 28))*100000;
					t3[groupIndex]=Double.Parse(originalData[19+38*groupIndex].Remove(0, 28))+273.15;
					dp[groupIndex]=Double.Parse(originalData[20+38*groupIndex].Remove(0, 28))*100000;
					p4[groupIndex]=Double.Parse(originalData[21+38*groupIndex].Remove(0, 28))*100000;
					t4[groupIndex]=Double.Parse(originalData[22+38*groupIndex].Remove(0, 28))+273.15;
					power2[groupIndex]=Double.Parse(originalData[23+38*groupIndex].Remove(0, 28));
							
					p0[groupIndex]=Double.Parse(originalData[41+38*groupIndex].Remove(0, 28))*100000;
					t0[groupIndex]=Double.Parse(originalData[42+38*groupIndex].Remove(0, 28))+273.15;
					p[groupIndex]=Double.Parse(originalData[44+38*groupIndex].Remove(0, 28))*100000;
					t[groupIndex]=Double.Parse(originalData[45+38*groupIndex].Remove(0, 28))+273.15;
					// Adding each value divided by groupNum leaves thermalLoss1 as the plain mean
					// over all 20 groups, whether or not they are later flagged invalid.
					this.thermalLoss1=this.thermalLoss1+this.thermalLossArray1[groupIndex]/groupNum;
				for (int j=0;j<thermalcoupleNum;j++)
				{
					tt[j,groupIndex]=Double.Parse(originalData[25+j+38*groupIndex].Remove(0, 28));
				}
				validDataFlag[groupIndex]=true;
			}
			// Both calls need the arrays the loop has just filled, and checkDataGroup also relies
			// on every flag being true at this point.
			checkThermalLoss2();
			checkDataGroup();
		}
		private void checkThermalLoss2()
		{
			double min;
			double max;
			double sum;
			double average;
			
			double a=0;
			double b=0;
			double[] thermalLossArray=new double[groupNum];
			// Any diameter text other than these four leaves a and b at 0. The correction term
			// then vanishes and thermalLoss2 is simply the mean of thermalLossArray2.
			switch(this.diameter)
			{
				case "1.10":
					a=2.125;
					b=0.048;
					break;
				case "2.01":
					a=2.15;
					b=0.04;
					break;
				case "2.88":
				
					a=2.35;
					b=0.044;
					break;
				case "4.26":
					a=1.65;
					b=0.068;
					break;
				default:
					break;
			}
			thermalLoss2=0;
			for (int i=0;i<groupNum;i++)
			{
				min=tt[0,i];
				max=tt[0,i];
				sum=tt[0,i];
				for (int j=1;j<thermalcoupleNum;j++)
				{
					min=(min>tt[j,i])?tt[j,i]:min;
					max=(max<tt[j,i])?tt[j,i]:max;
					sum=sum+tt[j,i];
				}
				// This is the mean of the 15 readings with one minimum and one maximum dropped,
				// which is why the divisor is 13.
				average=(sum-min-max)/(thermalcoupleNum-2);
				// Example with diameter "2.01": thirteen readings of 30 plus a minimum of 28 and a
				// maximum of 34 give an average of 30. So 2.15*0.04*(28+34-60)/15 ≈ 0.0115 is
				// added to that group's thermalLossArray2 value.
				thermalLossArray[i]=thermalLossArray2[i]+a*b*(min+max-2*average)/thermalcoupleNum;
				thermalLoss2=thermalLoss2+thermalLossArray[i]/groupNum;
			}
		}
		private void checkData(double[] checkedData)
		{
			int i=0;
			// Entries 0 to 2 are 0, and the table has 31 entries, enough for any count up to
			// groupNum. For example, with 20 valid groups a group is rejected when its deviation
			// ratio reaches maxValue[20] = 2.24.
			double[] maxValue={0,0,0,1.38,1.54,1.65,1.73,1.80,1.87,1.91,1.96,1.994,2.028,2.062,2.096,2.13,2.152,2.174,2.196,
								  2.218,2.24,2.258,2.276,2.294,2.312,2.33,2.3396,2.3492,2.3588,2.3684,2.378
							  };
			double[] validArray=new double[groupNum];
			double average;
			double sum=0;
			double deviationSum=0;
			double deviation;
			double[] maxDeviation=new double[groupNum];
			this.validDataNum=0;
			for (i=0;i<checkedData.Length;i++)
			{
				if (this.validDataFlag[i])
				{
					sum=sum+checkedData[i];
					this.validDataNum++;
				}
				else
				{
					continue;
				}
			}
			average=sum/this.validDataNum;
						
			for (i=0;i<checkedData.Length;i++)
			{
				if (this.validDataFlag[i])
				{
					deviationSum=deviationSum+Math.Pow((checkedData[i]-average),2);
				}
				else
				{
					continue;
				}
			}
			// This is the sample standard deviation over valid groups, with divisor n-1. If every
			// valid value is equal it is 0, so each ratio below is 0/0, which is NaN; NaN >=
			// threshold is false, so no group is rejected on that array.
			deviation=Math.Sqrt(deviationSum/(this.validDataNum-1));
			int checkedDataNum=this.validDataNum;
				
			for (i=0;i<checkedData.Length;i++)
			{
				if (this.validDataFlag[i])
				{
					maxDeviation[i]=Math.Abs((checkedData[i]-average)/deviation);
				
					// Every group of this pass is tested against the threshold for the count that
					// the mean and deviation were taken over; validDataNum drops as groups are
					// rejected.
					if (maxDeviation[i]>=maxValue[checkedDataNum])
					{
						this.validDataFlag[i]=false;
						this.validDataNum--;
					}
				}
				else
				{
					continue;
				}

			}
			
				
		}
		private void checkDataGroup()
		{
			// Order matters: each pass sees only the groups that survived the earlier ones, so
			// moving an array changes which groups are rejected.
			checkData(p2);
			checkData(t2);
			checkData(m);
			checkData(power1);
			checkData(p3);
			checkData(t3);
			checkData(dp);
			checkData(p4);
			checkData(t4);
			checkData(power2);
			checkData(p0);
			checkData(t0);
			checkData(p);
			checkData(t);
		}
		public string PatternFileName
		{
			get
			{
				return this.patternFileName;
			}
		}
		public string FlowPattern
		{
			get
			{
				return this.flowPattern;
			}
		}
		public double D
		{
			get
			{
				return this.d;
			}
		}
		public double L
		{
			get
			{
				return this.l;
			}
		}
		public double ThermalLoss1
		{
			get
			{
				return this.thermalLoss1;
			}
		}
		public double ThermalLoss2
		{
			get
			{
				return this.thermalLoss2;
			}
		}
		// Unit: kg/s
		public double M
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					// Invalid groups add 0 to the sum and the divisor is validDataNum, so the
					// result is the mean of the valid groups only. Every averaging getter below
					// repeats this pattern and recomputes it on each read.
					sum=sum+(this.validDataFlag[i]?m[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		// Unit: W
		public double Power1
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?power1[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: W
		public double Power2
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?power2[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: Pa
		public double DP
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?dp[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: Pa
		public double P2
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?p2[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: k
		public double T2
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?t2[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: Pa
		public double P3
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?p3[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: k
		public double T3
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?t3[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: Pa
		public double P4
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?p4[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: k
		public double T4
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?t4[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: Pa
		public double P0
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?p0[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: k
		public double T0
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?t0[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: Pa
		public double P
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?p[i]:0);
				}
				result=sum/this.validDataNum;
				return result;
			}
		}
		//Unit: k
		public double T
		{
			get
			{
				double sum=0;
				double result;
				for (int i=0;i<groupNum;i++)
				{
					sum=sum+(this.validDataFlag[i]?t[i]:0);
				}
				// Dividing by validDataNum rather than groupNum keeps rejected groups from
				// diluting the mean; for example, 18 valid groups summing to 5400 give 300.
				result=sum/this.validDataNum;
				return result;
			}
		}
		

	}

}
