/*
 * Deserializes small JSON replies into the Charges, Directors, FilingHistory and JsonClasses
 * models and checks that nested values arrive. The nested values checked are a charge
 * transaction's links, an officer's address and birth month and year, an annotation's description
 * values, and a company's registered address.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Xunit;

namespace CompanyHouse.Tests
{
    public class ModelTests
    {
        [Fact]
        public void Replies_ReadIntoTheModels()
        {
            // Newtonsoft accepts single-quoted strings, so the JSON needs no escaped double
            // quotes.
            var charges = JsonConvert.DeserializeObject<Models.Charges.Root>(
                "{'total_count':1,'items':[{'charge_number':2,'status':'outstanding','persons_entitled':[{'name':'Bank plc'}]," +
                "'transactions':[{'filing_type':'create-charge-with-deed','delivered_on':'2020-01-02','links':{'filing':'/filing/1'}}]}]}");
            var transaction = charges.items[0].transactions[0];
            Assert.Equal("create-charge-with-deed", transaction.filing_type);
            Assert.Equal("/filing/1", transaction.links.filing);

            // Only some officer fields are given. The others are simply left unset.
            var directors = JsonConvert.DeserializeObject<Models.Directors.Root>(
                "{'items':[{'name':'SMITH, Jane','officer_role':'director','address':{'postal_code':'AB1 2CD'},'date_of_birth':{'month':4,'year':1970}}]}");
            var officer = directors.items[0];
            Assert.Equal("SMITH, Jane", officer.name);
            Assert.Equal("AB1 2CD", officer.address.postal_code);
            Assert.Equal(4, officer.date_of_birth.month);
            Assert.Equal(1970, officer.date_of_birth.year);

            var filings = JsonConvert.DeserializeObject<List<Models.FilingHistory.Item>>(
                "[{'type':'AA','annotations':[{'annotation':'Clarification','description':'annotation','description_values':{'description':'A second filed form'}}]}]");
            var annotation = filings[0].annotations[0];
            // The annotation's own description and the nested description_values.description are
            // separate fields with different values.
            Assert.Equal("annotation", annotation.description);
            Assert.Equal("A second filed form", annotation.description_values.description);

            // These keys are PascalCase, unlike the snake_case of the other replies, and still map
            // onto the model's properties.
            var company = JsonConvert.DeserializeObject<Models.JsonClasses.Root>(
                "{'primaryTopic':{'CompanyName':'ACME LTD','RegAddress':{'AddressLine1':'1 High St','Postcode':'AB1 2CD'}}}");
            Assert.Equal("AB1 2CD", company.primaryTopic.RegAddress.Postcode);
        }
    }
}
